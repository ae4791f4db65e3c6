using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// The settings of the cartesian light distribution diagram.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CartLdcSettings : CurveDiagramSettings
    {
    }
}
