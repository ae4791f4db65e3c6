/*
 * Parses a EULUMDAT file into an Eulumdat2Impl one line per value. LoadLuminaireFile opens the
 * file and Read assigns the lines to the fields in file order through the Lines helper. The light
 * output ratio is then replaced by one calculated from the intensities. Lines trims each line,
 * parses numbers with the invariant culture and throws when the file ends early. LoadLuminaireFile
 * turns these errors and I/O errors into false, so the object may already hold part of the file's
 * values when false comes back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// Reads luminaire files.
    /// </summary>
    public static class LuminaireFileReader
    {
        /// <summary>
        /// Reads a EULUMDAT file into <paramref name="eulumdat"/> and calculates its light output
        /// ratio from the intensities.
        /// </summary>
        /// <returns>False where the file cannot be read: missing, cut short, or text where a
        /// number is due.</returns>
        public static bool LoadLuminaireFile(string path, Eulumdat2Impl eulumdat)
        {
            try
            {
                // The encoding is requested by name. If the platform cannot supply it, GetEncoding
                // throws ArgumentException, which the filter below catches, and the method returns
                // false.
                using (StreamReader reader = new StreamReader(path, Encoding.GetEncoding("windows-1252")))
                {
                    Read(new Lines(reader), eulumdat);
                }
                // Runs only after the whole file is read, because the calculation needs the
                // intensities that come last.
                eulumdat.Eta = eulumdat.CalculateEta();
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is OverflowException || ex is ArgumentException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static void Read(Lines file, Eulumdat2Impl eulumdat)
        {
            // The lines in the order EULUMDAT gives them.
            eulumdat.Manufacturer = file.Text();
            // The integer is cast without checking that it is a defined enum value, so an unknown
            // number is stored as it is.
            eulumdat.Type = (LdtType)file.Integer();
            eulumdat.Symmetry = (LdtSymmetry)file.Integer();
            // Both counts stay local; they only size the arrays read at the end of the file.
            int nrCPlanes = file.Integer();
            eulumdat.DeltaC = (float)file.Number();
            int nrGAngles = file.Integer();
            eulumdat.DeltaG = (float)file.Number();
            eulumdat.MeasureProtocol = file.Text();
            eulumdat.LumName = file.Text();
            eulumdat.LumNr = file.Text();
            eulumdat.Filename = file.Text();
            eulumdat.DateOperator = file.Text();
            eulumdat.Length = file.Number();
            eulumdat.Width = file.Number();
            eulumdat.Height = file.Number();
            eulumdat.LumLength = file.Number();
            eulumdat.LumWidth = file.Number();
            eulumdat.LumHeightC0 = file.Number();
            eulumdat.LumHeightC90 = file.Number();
            eulumdat.LumHeightC180 = file.Number();
            eulumdat.LumHeightC270 = file.Number();
            eulumdat.EtaBelow = file.Number();
            file.Number(); // the light output ratio written in the file; Eta is calculated
            eulumdat.OBFactor = file.Number();
            eulumdat.MeasureTilt = file.Number();
            eulumdat.NrStdEquipments = file.Integer();
            foreach (IEulumdatEquipment equipment in eulumdat.StdEquipments)
            {
                equipment.NrLamps = file.Integer();
                equipment.LampType = file.Text();
                equipment.TotalFlux = file.Number();
                equipment.LampColor = file.Text();
                // Parsed leniently: a line that is not a whole number, such as a letter group,
                // gives 0 instead of failing the load.
                int.TryParse(file.Text(), out int colorRenderingIndex);
                equipment.ColorRenderingIndex = colorRenderingIndex;
                equipment.TotalPower = file.Number();
            }
            // Drr always takes the next 10 lines.
            eulumdat.Drr = file.Numbers(10);
            eulumdat.CPlanes = file.Numbers(nrCPlanes);
            eulumdat.GAngles = file.Numbers(nrGAngles);
            // Only the planes the symmetry needs are read. If StoredPlaneCount gives 7 and there
            // are 19 angles, 133 lines are read.
            eulumdat.IValues = file.Numbers(Eulumdat2Impl.StoredPlaneCount(eulumdat.Symmetry, nrCPlanes) * nrGAngles);
        }

        /// <summary>
        /// The lines of a file, one value each.
        /// </summary>
        private class Lines
        {
            private readonly TextReader _reader;

            public Lines(TextReader reader)
            {
                _reader = reader;
            }

            /// <summary>
            /// Every value passes through here, so each line counts as exactly one value, with
            /// leading and trailing white space removed.
            /// </summary>
            public string Text()
            {
                string line = _reader.ReadLine();
                if (line == null)
                {
                    throw new EndOfStreamException("The file ends too early.");
                }
                return line.Trim();
            }

            public double Number()
            {
                // The invariant culture fixes '.' as the decimal point whatever the user's locale,
                // so "12,5" fails with FormatException.
                return double.Parse(Text(), NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            public int Integer()
            {
                // A whole number is required: "3.0" fails with FormatException, and a value beyond
                // int range throws OverflowException.
                return int.Parse(Text(), NumberStyles.Integer, CultureInfo.InvariantCulture);
            }

            public float[] Numbers(int count)
            {
                // A count of 0 returns an empty array without reading anything. A negative count
                // throws OverflowException here, which LoadLuminaireFile catches.
                float[] numbers = new float[count];
                for (int index = 0; index < count; index++)
                {
                    numbers[index] = (float)Number();
                }
                return numbers;
            }
        }
    }
}
