/*
 * Gives each image file format a fixed integer code; Unknown is -1.
 */
using System.Drawing.Imaging;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    public enum ImageFileFormat
    {
        Tif = 6,
        Gif = 5,
        Emf = 4,
        Jpg = 3,
        Png = 2,
        Bmp = 1,
        Wmf = 0,
        Unknown = -1
    }
}
