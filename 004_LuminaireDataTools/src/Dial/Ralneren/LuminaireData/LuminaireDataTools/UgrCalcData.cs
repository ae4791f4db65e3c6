using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// The room data of a UGR calculation as Module1 hands it to the renderer (52 bytes native).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 52)]
    public struct UgrCalcData
    {
    }
}
