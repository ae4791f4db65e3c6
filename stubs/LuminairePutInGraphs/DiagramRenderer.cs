// Stand-in for the native luminaire renderer (Dial.Ralneren.LuminairePutInGraphs). The real
// renderer is not rebuilt: this one draws each diagram plainly with System.Drawing from the
// data it is handed, in the size and image format asked, and returns the encoded image.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Dial.Ralneren.LuminairePutInGraphs
{
    /// <summary>
    /// The intensities (cd/klm) of the planes C0, C180, C90 and C270 over the G angles.
    /// </summary>
    public class PlaneCurves
    {
        public float[] GAngles;
        public float[] C0;
        public float[] C180;
        public float[] C90;
        public float[] C270;
    }

    /// <summary>
    /// The colours and texts of a diagram. A null text is not drawn; an empty fill colour
    /// leaves the curves unfilled.
    /// </summary>
    public class DiagramStyle
    {
        public Color Background = Color.White;
        public Color FrameLine = Color.Black;
        public Color CoordSys = Color.LightGray;
        public Color LineC0 = Color.Red;
        public Color LineC90 = Color.Blue;
        public Color Fill = Color.Empty;
        public bool Frame;
        public string LegendC0;
        public string LegendC90;
        public string Unit;
        public string Footer;
    }

    public static class DiagramRenderer
    {
        private static readonly Font TextFont = new Font(FontFamily.GenericSansSerif, 10f);

        /// <summary>
        /// The polar curve: each plane pair drawn around the luminaire, C0 and C90 to the right,
        /// C180 and C270 to the left, G 0° pointing down.
        /// </summary>
        public static byte[] Polar(PlaneCurves curves, DiagramStyle style, Size size, ImageFormat format)
        {
            return Draw(size, format, style, (graphics, area) =>
            {
                PointF center = new PointF(area.X + area.Width / 2f, area.Y + area.Height / 2f);
                float radius = Math.Min(area.Width, area.Height) / 2f;
                float scale = Scale(curves);
                using (Pen grid = new Pen(style.CoordSys))
                {
                    for (int ring = 1; ring <= 4; ring++)
                    {
                        float r = radius * ring / 4f;
                        graphics.DrawEllipse(grid, center.X - r, center.Y - r, 2f * r, 2f * r);
                        Text(graphics, (scale * ring / 4f).ToString("0"), style.CoordSys, center.X + 2f, center.Y + r - 14f);
                    }
                    for (int angle = 0; angle < 180; angle += 30)
                    {
                        PointF end = Polar(center, radius, angle);
                        graphics.DrawLine(grid, new PointF(2f * center.X - end.X, 2f * center.Y - end.Y), end);
                    }
                }
                Curve(graphics, style, style.LineC0, PairPoints(curves.GAngles, curves.C0, curves.C180, (g, i) => Polar(center, radius * i / scale, g)));
                Curve(graphics, style, style.LineC90, PairPoints(curves.GAngles, curves.C90, curves.C270, (g, i) => Polar(center, radius * i / scale, g)));
            });
        }

        /// <summary>
        /// The cartesian diagram: intensity over the G angle, C180 and C270 on the negative side.
        /// </summary>
        public static byte[] Cartesian(PlaneCurves curves, DiagramStyle style, Size size, ImageFormat format)
        {
            return Draw(size, format, style, (graphics, area) =>
            {
                float scale = Scale(curves);
                float maxAngle = curves.GAngles.Length == 0 ? 90f : Math.Max(curves.GAngles.Max(), 1f);
                Func<float, float, PointF> point = (g, i) => new PointF(
                    area.X + area.Width / 2f + area.Width / 2f * g / maxAngle,
                    area.Bottom - area.Height * i / scale);
                using (Pen grid = new Pen(style.CoordSys))
                {
                    for (int line = 0; line <= 4; line++)
                    {
                        float y = area.Bottom - area.Height * line / 4f;
                        graphics.DrawLine(grid, area.Left, y, area.Right, y);
                        Text(graphics, (scale * line / 4f).ToString("0"), style.CoordSys, area.Left, y - 14f);
                        float x = area.Left + area.Width * line / 4f;
                        graphics.DrawLine(grid, x, area.Top, x, area.Bottom);
                        Text(graphics, (maxAngle * (line - 2) / 2f).ToString("0") + "°", style.CoordSys, x, area.Bottom + 2f);
                    }
                }
                Curve(graphics, style, style.LineC0, PairPoints(curves.GAngles, curves.C0, curves.C180, point));
                Curve(graphics, style, style.LineC90, PairPoints(curves.GAngles, curves.C90, curves.C270, point));
            });
        }

        /// <summary>
        /// The cone diagram: for distances of 1 to 5 m below the luminaire, the illuminance from
        /// the intensity at G 0° and the cone's diameter from the half-value angle of each plane
        /// pair.
        /// </summary>
        /// <param name="lampFlux">The lamps' flux in lm, turning cd/klm into cd.</param>
        /// <param name="captions">Distance, illuminance, cone diameter, half-value angle.</param>
        public static byte[] Cone(PlaneCurves curves, double lampFlux, string[] captions, DiagramStyle style, Size size, ImageFormat format)
        {
            return Draw(size, format, style, (graphics, area) =>
            {
                double intensity = (curves.C0.Length == 0 ? 0d : curves.C0[0]) * lampFlux / 1000d;
                double halfAngleC0 = HalfValueAngle(curves.GAngles, curves.C0);
                double halfAngleC90 = HalfValueAngle(curves.GAngles, curves.C90);
                float rowHeight = area.Height / 6f;
                float top = area.Top + rowHeight;
                float centerX = area.X + area.Width / 2f;
                Text(graphics, captions[3] + string.Format(": C0-C180 {0:0.0}°, C90-C270 {1:0.0}°", halfAngleC0, halfAngleC90), style.FrameLine, area.Left, area.Top);
                Text(graphics, string.Join(" | ", captions.Take(3)), style.FrameLine, area.Left, area.Top + 18f);
                float halfWidth = area.Width / 2f * 0.6f;
                double widest = Math.Max(Math.Tan(halfAngleC0 * Math.PI / 180d), Math.Tan(halfAngleC90 * Math.PI / 180d)) * 5d;
                using (Pen c0 = new Pen(style.LineC0, 2f))
                using (Pen c90 = new Pen(style.LineC90, 2f))
                using (Pen grid = new Pen(style.CoordSys))
                {
                    for (int distance = 1; distance <= 5; distance++)
                    {
                        float y = top + rowHeight * distance * 0.9f;
                        double diameterC0 = 2d * distance * Math.Tan(halfAngleC0 * Math.PI / 180d);
                        double diameterC90 = 2d * distance * Math.Tan(halfAngleC90 * Math.PI / 180d);
                        graphics.DrawLine(grid, area.Left, y, area.Right, y);
                        float x0 = (float)(halfWidth * diameterC0 / 2d / Math.Max(widest, 0.001d));
                        float x90 = (float)(halfWidth * diameterC90 / 2d / Math.Max(widest, 0.001d));
                        graphics.DrawLine(c0, centerX - x0, y, centerX, top);
                        graphics.DrawLine(c90, centerX + x90, y, centerX, top);
                        Text(graphics, string.Format("{0} m | {1:0.0} lx | {2:0.00} m / {3:0.00} m", distance, intensity / (distance * distance), diameterC0, diameterC90), style.FrameLine, area.Left, y - 16f);
                    }
                }
            });
        }

        /// <summary>
        /// A framed table: the title, then one line of cells for each row.
        /// </summary>
        public static byte[] Table(string title, string[][] rows, DiagramStyle style, Size size, ImageFormat format)
        {
            return Draw(size, format, style, (graphics, area) =>
            {
                float rowHeight = area.Height / (rows.Length + 1f);
                Text(graphics, title, style.FrameLine, area.Left, area.Top);
                using (Pen line = new Pen(style.FrameLine))
                {
                    for (int row = 0; row < rows.Length; row++)
                    {
                        float y = area.Top + rowHeight * (row + 1);
                        graphics.DrawLine(line, area.Left, y, area.Right, y);
                        float cellWidth = area.Width / (float)rows[row].Length;
                        for (int cell = 0; cell < rows[row].Length; cell++)
                        {
                            graphics.DrawLine(line, area.Left + cellWidth * cell, y, area.Left + cellWidth * cell, y + rowHeight);
                            Text(graphics, rows[row][cell], style.FrameLine, area.Left + cellWidth * cell + 4f, y + 4f);
                        }
                    }
                    graphics.DrawRectangle(line, area.Left, area.Top + rowHeight, area.Width, area.Height - rowHeight);
                }
            });
        }

        private static byte[] Draw(Size size, ImageFormat format, DiagramStyle style, Action<System.Drawing.Graphics, RectangleF> drawing)
        {
            using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            using (MemoryStream stream = new MemoryStream())
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.Clear(style.Background);
                float margin = Math.Min(size.Width, size.Height) * 0.08f;
                RectangleF area = new RectangleF(margin, margin, size.Width - 2f * margin, size.Height - 2f * margin);
                drawing(graphics, area);
                if (style.LegendC0 != null)
                {
                    Text(graphics, style.LegendC0, style.LineC0, 4f, 4f);
                    Text(graphics, style.LegendC90, style.LineC90, 4f, 20f);
                }
                if (style.Unit != null)
                {
                    Text(graphics, style.Unit, style.FrameLine, 4f, size.Height - 20f);
                }
                if (style.Footer != null)
                {
                    Text(graphics, style.Footer, style.FrameLine, size.Width / 2f, size.Height - 20f);
                }
                if (style.Frame)
                {
                    using (Pen frame = new Pen(style.FrameLine))
                    {
                        graphics.DrawRectangle(frame, 0, 0, size.Width - 1, size.Height - 1);
                    }
                }
                bitmap.Save(stream, format);
                return stream.ToArray();
            }
        }

        private static PointF Polar(PointF center, float radius, float angle)
        {
            double radians = angle * Math.PI / 180d;
            return new PointF(center.X + (float)(radius * Math.Sin(radians)), center.Y + (float)(radius * Math.Cos(radians)));
        }

        /// <summary>
        /// The points of one plane pair: the first plane from G 0° up, then the opposite plane
        /// back down, mirrored to negative angles.
        /// </summary>
        private static PointF[] PairPoints(float[] gAngles, float[] plane, float[] opposite, Func<float, float, PointF> point)
        {
            return gAngles.Select((g, index) => point(g, plane[index]))
                .Concat(gAngles.Select((g, index) => point(-g, opposite[index])).Reverse())
                .ToArray();
        }

        private static void Curve(System.Drawing.Graphics graphics, DiagramStyle style, Color color, PointF[] points)
        {
            if (points.Length < 2)
            {
                return;
            }
            if (style.Fill != Color.Empty)
            {
                using (Brush fill = new SolidBrush(style.Fill))
                {
                    graphics.FillPolygon(fill, points);
                }
            }
            using (Pen pen = new Pen(color, 2f))
            {
                graphics.DrawLines(pen, points);
            }
        }

        /// <summary>
        /// The highest intensity of all planes rounded up to whole units of its power of ten.
        /// </summary>
        private static float Scale(PlaneCurves curves)
        {
            float max = new[] { curves.C0, curves.C180, curves.C90, curves.C270 }.SelectMany(values => values).DefaultIfEmpty(0f).Max();
            if (max <= 0f)
            {
                return 1f;
            }
            float power = (float)Math.Pow(10d, Math.Floor(Math.Log10(max)));
            return (float)Math.Ceiling(max / power) * power;
        }

        /// <summary>
        /// The G angle at which the intensity falls to half its value at G 0°, interpolated
        /// between the neighbouring angles.
        /// </summary>
        private static double HalfValueAngle(float[] gAngles, float[] values)
        {
            if (values.Length == 0)
            {
                return 0d;
            }
            double half = values[0] / 2d;
            for (int index = 1; index < values.Length; index++)
            {
                if (values[index] <= half)
                {
                    double share = (values[index - 1] - half) / (values[index - 1] - values[index]);
                    return gAngles[index - 1] + share * (gAngles[index] - gAngles[index - 1]);
                }
            }
            return gAngles[gAngles.Length - 1];
        }

        private static void Text(System.Drawing.Graphics graphics, string text, Color color, float x, float y)
        {
            using (Brush brush = new SolidBrush(color))
            {
                graphics.DrawString(text, TextFont, brush, x, y);
            }
        }
    }
}
