using System.Drawing;
using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// What every diagram image has: its colours (ARGB), its size in pixels and its file format.
    /// Laid out sequentially, since Module1 marshals the settings to the renderer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DiagramSettings
    {
        public int BackgroundColor;
        public int FrameLineColor;
        public ImageFileFormat FileFormat;
        public SizeF FrameSize = new SizeF(1024f, 1024f);
    }
}
