/*
 * Checks that LdtInfo reads Eulumdat files built by the LdtFile helper into the right header
 * fields, lamp set, angles and intensities. It also checks that each diagram kind, whether drawn
 * directly or drawn from the file, gives one image of the size asked. Last, it calls the private
 * FillMissingLumIntensities through reflection to see how the stored C planes are mirrored into
 * all four planes for each symmetry.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using LdtDescr;
using Xunit;

namespace LDTeditor.Tests
{
    public class LdtInfoTests
    {
        /// <summary>
        /// Each case pairs a symmetry with the number of planes it stores: 0 stores all four, 1
        /// stores one, 2 and 3 store three, and 4 stores two.
        /// </summary>
        [Theory]
        [InlineData(0, 4, -1)]
        [InlineData(1, 1, 1)]
        [InlineData(2, 3, 2)]
        [InlineData(3, 3, 1)]
        [InlineData(4, 2, 3)]
        public void ReadFile_SetsFieldsLampSetsAnglesAndIntensities(int symmetry, int storedPlanes, int lamps)
        {
            double[] intensities = LdtFile.Numbered(storedPlanes, 3);
            LdtInfo ldt = new LdtInfo();

            ldt.ReadFile(LdtFile.Write("read" + symmetry, symmetry, 4, new double[] { 0, 45, 90 }, intensities, lamps));

            Assert.Equal("Maker", ldt.ManufName);
            Assert.Equal(symmetry, ldt.SymmetrieIndicator);
            Assert.Equal(4, ldt.NumOfCPlanes);
            Assert.Equal("Test luminaire", ldt.LuminareName);
            Assert.Equal(600d, ldt.LuminareLenght);
            Assert.Equal(75.5d, ldt.LumLightOutputRatioFromFile);
            Assert.Equal(lamps, ldt.LampSets.Single().NumberOfLamps);
            Assert.Equal("T5 28W", ldt.LampSets[0].TypeOfLamps);
            Assert.Equal(32.5d, ldt.LampSets[0].WattagingIncludingBallast);
            Assert.Equal(0.76d, ldt.DirectRatioK10);
            // AnglesC lists all four planes, 90° apart, even when fewer planes are stored.
            Assert.Equal(new double[] { 0, 90, 180, 270 }, ldt.AnglesC);
            Assert.Equal(new double[] { 0, 45, 90 }, ldt.AnglesG);
            // Only the stored values come back here, so this array is not expanded to four planes.
            Assert.Equal(intensities, ldt.LumIntensityDist);
            // Only the first case passes a lamp count of -1, and only that case is expected to
            // read as absolute photometry.
            Assert.Equal(lamps < 0, ldt.IsAbsolutePhotometry);
        }

        [Theory]
        [InlineData(DiagramType.PolarDiagram)]
        [InlineData(DiagramType.CartesianDiagram)]
        [InlineData(DiagramType.ConeDiagram)]
        [InlineData(DiagramType.UgrDiagram)]
        public void CreateDiagram_GivesAnImageOfTheSizeAsked(DiagramType diagramType)
        {
            string path = LdtFile.Write("diagram", 4, 4, new double[] { 0, 45, 90 }, new double[] { 300, 200, 0, 250, 150, 0 });
            LdtInfo ldt = new LdtInfo();
            ldt.ReadFile(path);

            LdtInfo fromFile = new LdtInfo();
            fromFile.ReadFile(path);

            ldt.CreateDiagram(diagramType, path, 300, 200);
            fromFile.CreateDiagramFromFile(diagramType, path, 300, 200);

            foreach (LdtInfo drawn in new[] { ldt, fromFile })
            {
                // The order of this array must match the DiagramType values, because the line
                // after next indexes it by the enum.
                Image[] images = { drawn.PolarDiagram, drawn.ConeDiagram, drawn.UgrDiagram, drawn.CartesianDiagram };
                // Single throws unless exactly one diagram was made.
                Assert.Equal(new Size(300, 200), images.Single(diagram => diagram != null).Size);
                Assert.NotNull(images[(int)diagramType]);
            }
        }

        /// <summary>
        /// Four C planes with one G angle; the stored plane p holds p + 1.
        /// </summary>
        [Theory]
        [InlineData(2, new float[] { 1, 2, 3, 2 })] // C0, C90, C180 stored
        [InlineData(3, new float[] { 2, 3, 2, 1 })] // C270, C0, C90 stored
        [InlineData(4, new float[] { 1, 2, 1, 2 })] // C0, C90 stored
        public void FillMissingLumIntensities_MirrorsTheStoredPlanes(int symmetry, float[] expected)
        {
            LdtInfo ldt = new LdtInfo();
            // Symmetry 4 stores C0 and C90, while symmetries 2 and 3 store three planes.
            int storedPlanes = symmetry == 4 ? 2 : 3;
            ldt.ReadFile(LdtFile.Write("fill" + symmetry, symmetry, 4, new double[] { 0 }, Enumerable.Range(1, storedPlanes).Select(value => (double)value).ToArray()));
            MethodInfo fill = typeof(LdtInfo).GetMethod("FillMissingLumIntensities", BindingFlags.Instance | BindingFlags.NonPublic);

            // The arguments are 4 C planes, 1 G angle and the symmetry. For symmetry 3 the stored
            // C270, C0 and C90 hold 1, 2 and 3, so C180 copies C0 and the result is 2, 3, 2, 1.
            Assert.Equal(expected, (float[])fill.Invoke(ldt, new object[] { 4, 1, symmetry }));
        }
    }
}
