using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace LDTeditor.Tests
{
    /// <summary>
    /// Writes small hand-made EULUMDAT files into a folder of the test's own.
    /// </summary>
    internal static class LdtFile
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "ldt-tests-" + Path.GetRandomFileName());

        /// <summary>
        /// A file with the C planes every 360/planes degrees, the G angles given, and the
        /// intensities of the planes that the symmetry stores.
        /// </summary>
        public static string Write(string name, int symmetry, int planes, double[] gAngles, double[] intensities, int lamps = 1, double flux = 1000)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name + ".ldt");
            double deltaC = planes == 0 ? 0 : 360d / planes;
            List<object> lines = new List<object>
            {
                "Maker", 1, symmetry, planes, deltaC, gAngles.Length, gAngles.Length > 1 ? gAngles[1] - gAngles[0] : 0,
                "R-42", "Test luminaire", "TL-1", name + ".ldt", "2026-12-14 tester",
                600, 0, 80, 500, 0, 0, 0, 0, 0, 100, 75.5, 1, 0,
                1, lamps, "T5 28W", flux, "830", "1B", 32.5
            };
            lines.AddRange(new object[] { 0.41, 0.47, 0.52, 0.56, 0.6, 0.63, 0.68, 0.71, 0.74, 0.76 });
            lines.AddRange(Enumerable.Range(0, planes).Select(plane => (object)(plane * deltaC)));
            lines.AddRange(gAngles.Cast<object>());
            lines.AddRange(intensities.Cast<object>());
            File.WriteAllLines(path, lines.Select(line => string.Format(CultureInfo.InvariantCulture, "{0}", line)));
            return path;
        }

        /// <summary>
        /// The values of each stored plane in turn: plane p, G index g gives 100 * (p + 1) + g.
        /// </summary>
        public static double[] Numbered(int storedPlanes, int angles)
        {
            return Enumerable.Range(0, storedPlanes * angles).Select(index => 100d * (index / angles + 1) + index % angles).ToArray();
        }
    }
}
