using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// The settings of the diagrams that draw the C0-C180 and C90-C270 curves.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CurveDiagramSettings : DiagramSettings
    {
        public int FillColorCurves;
        public int LineColorC0;
        public int LineColorC90;
        public int CoordSysColor;
        public LineType LineTypeCurves;
        public bool FillCurves;
        public bool ShowUnit;
        public bool ShowEta;
        public bool ShowGAngles;
        public bool ShowIntensityValues;
        public bool Frame;
        public bool ShowLegendPlanes;
    }
}
