using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// The settings of the cone diagram, with the captions of its legend.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class ConeDiagSettings : CurveDiagramSettings
    {
        public bool ShowLeftLegend;
        public string Space;
        public string ConeDiameter;
        public string Illuminance;
        public string HalfValueAngle;
    }
}
