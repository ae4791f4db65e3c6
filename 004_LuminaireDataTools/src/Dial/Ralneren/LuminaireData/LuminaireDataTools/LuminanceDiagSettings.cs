using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// The settings of the luminance diagram, which only Module1 hands on (164 bytes native).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 164)]
    public class LuminanceDiagSettings
    {
    }
}
