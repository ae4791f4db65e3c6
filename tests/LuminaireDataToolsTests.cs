/*
 * Checks that LuminaireFileReader fills an Eulumdat2Impl with the symmetry, angles, stored
 * intensities, flux and light output ratio for each symmetry. It also checks that the reader
 * returns false for a missing, cut-short or malformed file, and that SaveConeDiag writes an image
 * file in the size and format asked.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Dial.Ralneren.LuminaireData.LuminaireDataTools;
using Xunit;

namespace LDTeditor.Tests
{
    public class LuminaireDataToolsTests
    {
        private static readonly double[] GAngles = { 0, 45, 90 };

        /// <summary>
        /// Four C planes, the stored plane p holding 100 * (p + 1) cd/klm at every G angle from 0°
        /// to 90°, so each plane adds a quarter of 2π * I / 10 % to the light output ratio.
        /// </summary>
        [Theory]
        [InlineData(0, 4, 157.08)] // 100 + 200 + 300 + 400
        [InlineData(1, 1, 62.83)]  // 100 cd/klm all round the lower half-space
        [InlineData(2, 3, 125.66)] // C0, C90, C180 stored; C270 = C90
        [InlineData(3, 3, 125.66)] // C270, C0, C90 stored; C180 = C0
        [InlineData(4, 2, 94.25)]  // C0, C90 stored; C180 = C0, C270 = C90
        public void LoadLuminaireFile_ReadsStoredPlanesAndCalculatesEta(int symmetry, int storedPlanes, double eta)
        {
            // Dividing the index by 3 gives each plane its three G values. With three stored
            // planes this yields 100, 100, 100, 200, 200, 200, 300, 300, 300.
            double[] intensities = Enumerable.Range(0, storedPlanes * 3).Select(index => 100d * (index / 3 + 1)).ToArray();
            Eulumdat2Impl eulumdat = new Eulumdat2Impl();

            Assert.True(LuminaireFileReader.LoadLuminaireFile(LdtFile.Write("sym" + symmetry, symmetry, 4, GAngles, intensities), eulumdat));

            Assert.Equal((LdtSymmetry)symmetry, eulumdat.Symmetry);
            Assert.Equal(new float[] { 0, 90, 180, 270 }, eulumdat.CPlanes);
            Assert.Equal(new float[] { 0, 45, 90 }, eulumdat.GAngles);
            // IValues holds only the stored values, not the mirrored planes.
            Assert.Equal(intensities.Select(value => (float)value), eulumdat.IValues);
            Assert.Equal(1000d, eulumdat.TotalFlux);
            // The ratio is compared to two decimals. For symmetry 4 the planes run 100, 200, 100,
            // 200, giving 2π * 600 / 10 / 4 = 94.25.
            Assert.Equal(eta, eulumdat.Eta, 2);
        }

        [Theory]
        [InlineData("missing")]
        [InlineData("cut short")]
        [InlineData("text for a number")]
        public void LoadLuminaireFile_RefusesAFileItCannotRead(string damage)
        {
            // A readable one-plane file is written first, so only the damage chosen below makes it
            // fail.
            string path = LdtFile.Write("broken", 1, 4, GAngles, new double[] { 100, 100, 100 });
            string[] lines = File.ReadAllLines(path);
            switch (damage)
            {
                case "missing":
                    File.Delete(path);
                    break;
                case "cut short":
                    // Dropping the last line leaves the file shorter than its header promises.
                    File.WriteAllLines(path, lines.Take(lines.Length - 1));
                    break;
                default:
                    // The fourth line is overwritten with a word where a number is read.
                    lines[3] = "four";
                    File.WriteAllLines(path, lines);
                    break;
            }

            // Every kind of damage must give false rather than an exception.
            Assert.False(LuminaireFileReader.LoadLuminaireFile(path, new Eulumdat2Impl()));
        }

        [Fact]
        public void SaveConeDiag_WritesTheImageInTheSizeAndFormatAsked()
        {
            Eulumdat2Impl eulumdat = new Eulumdat2Impl();
            LuminaireFileReader.LoadLuminaireFile(LdtFile.Write("cone", 1, 4, GAngles, new double[] { 300, 200, 0 }), eulumdat);
            string path = Path.Combine(LdtFile.Folder, "cone.jpg");

            LuminaireGraphicsCreator.SaveConeDiag(eulumdat, new ConeDiagSettings { FileFormat = ImageFileFormat.Jpg, FrameSize = new SizeF(320, 240) }, path);

            // The using block disposes the image so the file is released after the checks.
            using (Image image = Image.FromFile(path))
            {
                Assert.Equal(new Size(320, 240), image.Size);
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
            }
        }
    }
}
