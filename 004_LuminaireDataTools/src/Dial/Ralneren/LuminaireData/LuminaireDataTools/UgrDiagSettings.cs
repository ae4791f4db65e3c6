using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// The settings of the UGR table, with the captions of its rows and columns.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class UgrDiagSettings : DiagramSettings
    {
        public string Axis;
        public string Ceiling;
        public string Correction;
        public string CrossWise;
        public string EndWise;
        public string Floor;
        public string GlareIndex1;
        public string GlareIndex2;
        public string RoomSize;
        public string StandardTable;
        public string Title;
        public string Variation;
        public string Wall;
    }
}
