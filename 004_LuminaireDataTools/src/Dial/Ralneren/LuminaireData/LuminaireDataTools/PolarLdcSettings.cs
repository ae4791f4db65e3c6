using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// The settings of the polar light distribution curve.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class PolarLdcSettings : CurveDiagramSettings
    {
    }
}
