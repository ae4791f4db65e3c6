// Stand-in for the Dial.Graphics library, with the one member the editor calls.
using System.Drawing;
using System.IO;

namespace Dial.Graphics
{
    public static class Imaging
    {
        /// <summary>
        /// Loads an image file into memory, so that the file is not kept locked.
        /// </summary>
        public static Image FileToImage(string path)
        {
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }
    }
}
