/*
 * Checks ConvertSym's symmetry conversions by writing small LDT files, reading each into LdtInfo
 * and comparing the converted indicator and intensities.
 */
using LdtDescr;
using Xunit;

namespace LDTeditor.Tests
{
    public class ConvertSymTests
    {
        private static LdtInfo Read(int symmetry, int planes, double[] gAngles, double[] intensities)
        {
            LdtInfo ldt = new LdtInfo();
            // The symmetry is part of the file name, so each InlineData case writes its own file.
            ldt.ReadFile(LdtFile.Write("convert" + symmetry, symmetry, planes, gAngles, intensities));
            return ldt;
        }

        /// <summary>
        /// Four C planes with one G angle; the result holds C0, C90 and C180.
        /// </summary>
        [Theory]
        [InlineData(0, new double[] { 1, 2, 3, 4 }, new double[] { 1, 3, 3 })] // C90 averaged with C270
        [InlineData(1, new double[] { 5 }, new double[] { 5, 5, 5 })]
        [InlineData(2, new double[] { 1, 2, 3 }, new double[] { 1, 2, 3 })]
        [InlineData(3, new double[] { 1, 2, 3 }, new double[] { 2, 3, 2 })] // C270, C0, C90 stored
        [InlineData(4, new double[] { 1, 2 }, new double[] { 1, 2, 1 })] // C0, C90 stored
        public void ToC0C180Symmetry_KeepsThePlanesFromC0ToC180(int symmetry, double[] stored, double[] expected)
        {
            // With four C planes 90° apart, symmetry 3 stores C270, C0 and C90 as 1, 2, 3. C180
            // mirrors C0 across the C90-C270 plane and so gets 2.
            LdtInfo converted = ConvertSym.ToC0C180Symmetry(Read(symmetry, 4, new double[] { 0 }, stored));

            Assert.Equal(2, converted.SymmetrieIndicator);
            Assert.Equal(expected, converted.LumIntensityDist);
        }

        [Fact]
        public void ToRotationSymmetry_AveragesTheStoredPlanesOfAQuarter()
        {
            // Symmetry 4 with two G angles stores C0 as 10, 20 and C90 as 30, 40. Averaging per G
            // angle gives (10+30)/2 = 20 and (20+40)/2 = 30.
            LdtInfo converted = ConvertSym.ToRotationSymmetry(Read(4, 4, new double[] { 0, 90 }, new double[] { 10, 20, 30, 40 }));

            Assert.Equal(1, converted.SymmetrieIndicator);
            Assert.Equal(new double[] { 20, 30 }, converted.LumIntensityDist);
        }
    }
}
