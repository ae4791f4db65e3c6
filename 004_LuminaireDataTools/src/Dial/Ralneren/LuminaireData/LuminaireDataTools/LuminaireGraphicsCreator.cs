/*
 * Each public Create method gathers what its diagram needs and passes it to a single
 * DiagramRenderer call. Curves picks the four main C planes, Style sets colours and labels, Size
 * gives the pixel size and Format chooses the encoder. Colours in the settings are packed ARGB
 * ints converted with Color.FromArgb. The UGR table builds its own rows and a reduced style.
 * SaveConeDiag is the only method that writes to disk.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using Dial.Ralneren.LuminairePutInGraphs;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools
{
    /// <summary>
    /// Draws the diagrams of a luminaire through the renderer, in the size (FrameSize) and file
    /// format of their settings, and returns the image file's bytes.
    /// </summary>
    public static class LuminaireGraphicsCreator
    {
        public static byte[] CreatePolarLdc(Eulumdat2Impl eulumdat, PolarLdcSettings settings)
        {
            return DiagramRenderer.Polar(Curves(eulumdat), Style(settings, eulumdat), Size(settings), Format(settings));
        }

        public static byte[] CreateCartesianLdc(Eulumdat2Impl eulumdat, CartLdcSettings settings)
        {
            return DiagramRenderer.Cartesian(Curves(eulumdat), Style(settings, eulumdat), Size(settings), Format(settings));
        }

        public static byte[] CreateConeDiag(Eulumdat2Impl eulumdat, ConeDiagSettings settings)
        {
            // The captions are passed as a positional array, so their order carries their meaning.
            string[] captions = { settings.Space, settings.Illuminance, settings.ConeDiameter, settings.HalfValueAngle };
            return DiagramRenderer.Cone(Curves(eulumdat), eulumdat.TotalFlux, captions, Style(settings, eulumdat), Size(settings), Format(settings));
        }

        public static void SaveConeDiag(Eulumdat2Impl eulumdat, ConeDiagSettings settings, string path)
        {
            // Replaces any existing file at path with the same bytes that CreateConeDiag returns.
            File.WriteAllBytes(path, CreateConeDiag(eulumdat, settings));
        }

        /// <summary>
        /// The UGR table with the captions of its settings and the luminaire's light output ratio.
        /// </summary>
        public static byte[] CreateUgrDiag(Eulumdat2Impl eulumdat, UgrDiagSettings settings)
        {
            // Rows have two or three cells. The second row shows Eta with one decimal and a
            // percent sign, so 78.26 becomes "78.3 %".
            string[][] rows =
            {
                new[] { settings.StandardTable, eulumdat.LumName },
                new[] { "η", eulumdat.Eta.ToString("0.0", CultureInfo.InvariantCulture) + " %" },
                new[] { settings.Ceiling, settings.Wall, settings.Floor },
                new[] { settings.RoomSize, settings.CrossWise, settings.EndWise },
                new[] { settings.Variation, settings.Axis },
                new[] { settings.Correction, settings.GlareIndex1, settings.GlareIndex2 }
            };
            // Only the background and frame colours are set; every other DiagramStyle member keeps
            // its default.
            DiagramStyle style = new DiagramStyle
            {
                Background = Color.FromArgb(settings.BackgroundColor),
                FrameLine = Color.FromArgb(settings.FrameLineColor)
            };
            return DiagramRenderer.Table(settings.Title, rows, style, Size(settings), Format(settings));
        }

        /// <summary>
        /// The planes C0, C180, C90 and C270 of the luminaire, or the planes nearest to them.
        /// </summary>
        private static PlaneCurves Curves(Eulumdat2Impl eulumdat)
        {
            // The lookup below assumes that all holds one block of GAngles.Length values for each
            // entry of CPlanes, in the same order, because a plane's block starts at its index
            // times that length.
            float[] all = eulumdat.AllIntensities();
            Func<float, float[]> plane = angle =>
            {
                // A linear search for the plane closest to the angle. On a tie the earlier plane
                // wins, since only a strictly smaller distance replaces it. Distances do not wrap
                // at 360, so for angle 0 a plane at 345 counts as 345 away. With planes 0, 15, 30
                // and so on, angle 90 picks index 6.
                int nearest = 0;
                for (int index = 1; index < eulumdat.CPlanes.Length; index++)
                {
                    if (Math.Abs(eulumdat.CPlanes[index] - angle) < Math.Abs(eulumdat.CPlanes[nearest] - angle))
                    {
                        nearest = index;
                    }
                }
                float[] values = new float[eulumdat.GAngles.Length];
                // With 37 gamma angles, plane index 6 copies values 222 through 258 of all.
                Array.Copy(all, nearest * values.Length, values, 0, values.Length);
                return values;
            };
            return new PlaneCurves { GAngles = eulumdat.GAngles, C0 = plane(0f), C180 = plane(180f), C90 = plane(90f), C270 = plane(270f) };
        }

        private static DiagramStyle Style(CurveDiagramSettings settings, Eulumdat2Impl eulumdat)
        {
            // Each optional label is null and the fill is Color.Empty when its switch is off. The
            // η footer uses the same one-decimal format as the UGR table.
            return new DiagramStyle
            {
                Background = Color.FromArgb(settings.BackgroundColor),
                FrameLine = Color.FromArgb(settings.FrameLineColor),
                CoordSys = Color.FromArgb(settings.CoordSysColor),
                LineC0 = Color.FromArgb(settings.LineColorC0),
                LineC90 = Color.FromArgb(settings.LineColorC90),
                Fill = settings.FillCurves ? Color.FromArgb(settings.FillColorCurves) : Color.Empty,
                Frame = settings.Frame,
                LegendC0 = settings.ShowLegendPlanes ? "C0 - C180" : null,
                LegendC90 = settings.ShowLegendPlanes ? "C90 - C270" : null,
                Unit = settings.ShowUnit ? "cd/klm" : null,
                Footer = settings.ShowEta ? "η = " + eulumdat.Eta.ToString("0.0", CultureInfo.InvariantCulture) + " %" : null
            };
        }

        private static Size Size(DiagramSettings settings)
        {
            // The casts drop any fraction, so a width of 400.7 becomes 400.
            return new Size((int)settings.FrameSize.Width, (int)settings.FrameSize.Height);
        }

        private static ImageFormat Format(DiagramSettings settings)
        {
            // Bmp, Jpg, Gif and Tif map to their own formats; every other value gets PNG.
            switch (settings.FileFormat)
            {
                case ImageFileFormat.Bmp:
                    return ImageFormat.Bmp;
                case ImageFileFormat.Jpg:
                    return ImageFormat.Jpeg;
                case ImageFileFormat.Gif:
                    return ImageFormat.Gif;
                case ImageFileFormat.Tif:
                    return ImageFormat.Tiff;
                default:
                    // No encoder writes the metafile formats, so they fall back to PNG.
                    return ImageFormat.Png;
            }
        }
    }
}
