/*
 * Draws a plot into any rectangle of any Graphics. DataArea reserves room for the title, tick
 * labels and axis labels, and Paint then draws the background, ticks, labels and optional grid on
 * both axes, the traces clipped to the data area, and a legend. The public fields are read on each
 * call, so they must be set before painting. ToData uses the same DataArea and PlotRange to turn a
 * mouse point back into time and value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Talrelor.ACQUITY.Plot;

namespace Talrelor.ACQUITY.PlotControl
{
    /// <summary>
    /// Draws a plot with GDI+: title, axes with ticks and labels, optional grid, the traces and
    /// a legend when there is more than one trace. The same drawing serves the screen, the
    /// saved image and the printout.
    /// </summary>
    internal class PlotPainter
    {
        public Font Font = Control.DefaultFont;
        public Color ForeColor = Color.Black;
        public Color BackColor = Color.White;
        public string Title = string.Empty;
        public string XAxisLabel = string.Empty;
        public string YAxisLabel = string.Empty;

        /// <summary>
        /// "NONE" for no grid, else SOLID, DASH or DOT.
        /// </summary>
        public string GridLineStyle = "NONE";

        /// <summary>
        /// Grid lines at every minor tick instead of every major tick.
        /// </summary>
        public bool GridLinesPerMinorTick = false;

        private const int Margin = 6;
        private const int TickLength = 4;

        /// <summary>
        /// The rectangle inside the axes where the data is drawn.
        /// </summary>
        public Rectangle DataArea(Rectangle bounds)
        {
            int line = Font.Height;
            // The left margin holds the rotated Y axis label (one line high), room for a tick
            // label as wide as the sample text "-0000.00", and the tick length.
            int left = bounds.Left + Margin + line + TextRenderer.MeasureText("-0000.00", Font).Width + TickLength;
            int top = bounds.Top + Margin + (string.IsNullOrEmpty(Title) ? 0 : line + Margin);
            int right = bounds.Right - Margin;
            // The bottom margin leaves two text lines: the time tick labels and, below them, the X
            // axis label.
            int bottom = bounds.Bottom - Margin - 2 * line - TickLength;
            // When bounds are too small, Math.Max keeps the area at least one pixel wide and high,
            // so the scaling below never works with an empty or inverted area.
            return Rectangle.FromLTRB(left, top, Math.Max(left + 1, right), Math.Max(top + 1, bottom));
        }

        public PointF ToData(Point p, Rectangle area, PlotRange r)
        {
            // This is the inverse of ToScreenX and ToScreenY, with y flipped because screen y
            // grows downward. For example, with area Left 50 and Width 200 and a time range of 0
            // to 10, p.X 150 gives 100 * 10 / 200 = 5 minutes.
            float x = r.XMin + (p.X - area.Left) * (r.XMax - r.XMin) / Math.Max(1, area.Width);
            float y = r.YMax - (p.Y - area.Top) * (r.YMax - r.YMin) / Math.Max(1, area.Height);
            return new PointF(x, y);
        }

        private static float ToScreenX(float x, Rectangle area, PlotRange r)
        {
            // This expects XMax greater than XMin, since the range width is the divisor.
            return area.Left + (x - r.XMin) * area.Width / (r.XMax - r.XMin);
        }

        private static float ToScreenY(float y, Rectangle area, PlotRange r)
        {
            return area.Bottom - (y - r.YMin) * area.Height / (r.YMax - r.YMin);
        }

        /// <summary>
        /// A round step giving about five major ticks over the range.
        /// </summary>
        private static double Step(double range)
        {
            // A zero or negative range falls back to a step of 1.
            if (range <= 0)
                return 1;
            double raw = range / 5;
            // For example, a range of 37 gives raw 7.4, mag 1 and n 7.4, so the step is 5. A range
            // of 0.8 gives raw 0.16, mag 0.1 and n 1.6, so the step is 0.2.
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / mag;
            return (n < 1.5 ? 1 : n < 3.5 ? 2 : n < 7.5 ? 5 : 10) * mag;
        }

        private static string Label(double v, double step)
        {
            // The number of decimals follows the step: 0.2 has a log10 floor of -1, giving one
            // decimal, and 5 gives none. Only the format string is invariant; the number itself
            // uses the current culture.
            int decimals = Math.Max(0, (int)-Math.Floor(Math.Log10(step)));
            return v.ToString("F" + decimals.ToString(CultureInfo.InvariantCulture), CultureInfo.CurrentCulture);
        }

        public void Paint(Graphics g, Rectangle bounds, PlotRange r, IList<PlotTrace> traces)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = new SolidBrush(BackColor))
                g.FillRectangle(back, bounds);

            Rectangle area = DataArea(bounds);
            if (!string.IsNullOrEmpty(Title))
                TextRenderer.DrawText(g, Title, Font, new Rectangle(bounds.Left, bounds.Top + Margin, bounds.Width, Font.Height),
                    ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);

            using (Pen axis = new Pen(ForeColor))
            using (Pen grid = new Pen(Color.FromArgb(96, ForeColor)))
            {
                // Matching is case-insensitive, and a null value or "NONE" turns the grid off. Any
                // style name other than DASH or DOT draws a solid grid.
                bool drawGrid = !string.IsNullOrEmpty(GridLineStyle) && GridLineStyle.ToUpperInvariant() != "NONE";
                switch ((GridLineStyle ?? string.Empty).ToUpperInvariant())
                {
                    case "DASH": grid.DashStyle = DashStyle.Dash; break;
                    case "DOT": grid.DashStyle = DashStyle.Dot; break;
                    default: grid.DashStyle = DashStyle.Solid; break;
                }

                // time axis
                double xStep = Step(r.XMax - r.XMin);
                // Minor ticks are a fifth of the major step. The loop starts at the first minor
                // multiple at or above XMin, and the XMax + xMinor/1000 bound keeps a tick at XMax
                // that repeated addition would push just past it.
                double xMinor = xStep / 5;
                for (double x = Math.Ceiling(r.XMin / xMinor) * xMinor; x <= r.XMax + xMinor / 1000; x += xMinor)
                {
                    float sx = ToScreenX((float)x, area, r);
                    // A tick counts as major when x is a whole multiple of xStep within 1e-6,
                    // which absorbs the error that accumulates from adding xMinor over and over.
                    bool major = Math.Abs(x / xStep - Math.Round(x / xStep)) < 1e-6;
                    // Ticks point down from the area's bottom edge, and minor ticks are half
                    // length (2 of 4 pixels).
                    g.DrawLine(axis, sx, area.Bottom, sx, area.Bottom + (major ? TickLength : TickLength / 2));
                    if (drawGrid && (major || GridLinesPerMinorTick))
                        g.DrawLine(grid, sx, area.Top, sx, area.Bottom);
                    if (major)
                    {
                        string text = Label(x, xStep);
                        Size size = TextRenderer.MeasureText(text, Font);
                        // Each label is centred horizontally under its tick.
                        TextRenderer.DrawText(g, text, Font, new Point((int)sx - size.Width / 2, area.Bottom + TickLength), ForeColor);
                    }
                }

                // value axis
                double yStep = Step(r.YMax - r.YMin);
                double yMinor = yStep / 5;
                // The value axis uses the same stepping and tolerance as the time axis.
                for (double y = Math.Ceiling(r.YMin / yMinor) * yMinor; y <= r.YMax + yMinor / 1000; y += yMinor)
                {
                    float sy = ToScreenY((float)y, area, r);
                    bool major = Math.Abs(y / yStep - Math.Round(y / yStep)) < 1e-6;
                    g.DrawLine(axis, area.Left - (major ? TickLength : TickLength / 2), sy, area.Left, sy);
                    if (drawGrid && (major || GridLinesPerMinorTick))
                        g.DrawLine(grid, area.Left, sy, area.Right, sy);
                    if (major)
                    {
                        string text = Label(y, yStep);
                        Size size = TextRenderer.MeasureText(text, Font);
                        // Each label is right-aligned against its tick and centred vertically on
                        // it.
                        TextRenderer.DrawText(g, text, Font, new Point(area.Left - TickLength - size.Width, (int)sy - size.Height / 2), ForeColor);
                    }
                }
                // The frame is drawn after the grid, so it covers the grid lines that fall on the
                // area's edges.
                g.DrawRectangle(axis, area);
            }

            if (!string.IsNullOrEmpty(XAxisLabel))
                TextRenderer.DrawText(g, XAxisLabel, Font,
                    new Rectangle(area.Left, area.Bottom + TickLength + Font.Height, area.Width, Font.Height),
                    ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);
            if (!string.IsNullOrEmpty(YAxisLabel))
            {
                GraphicsState state = g.Save();
                // The origin moves to the left margin at the area's mid-height and turns -90
                // degrees, so the centred text reads bottom to top. Save and Restore undo the
                // transform for the drawing that follows.
                g.TranslateTransform(bounds.Left + Margin, area.Top + area.Height / 2);
                g.RotateTransform(-90);
                using (Brush text = new SolidBrush(ForeColor))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(YAxisLabel, Font, text, 0, 0, format);
                g.Restore(state);
            }

            // traces
            GraphicsState clip = g.Save();
            // Clipping keeps samples outside the PlotRange from being drawn over the axes and
            // labels. The clip is removed again before the legend.
            g.SetClip(area);
            foreach (PlotTrace trace in traces)
            {
                List<PointF> line = new List<PointF>(trace.Count);
                for (int i = 0; i < trace.Count; i++)
                    line.Add(new PointF(ToScreenX(trace.Time(i), area, r), ToScreenY(trace.Value(i), area, r)));
                // A trace with fewer than two samples draws nothing, since DrawLines needs at
                // least two points.
                if (line.Count > 1)
                    using (Pen pen = new Pen(trace.Color, 1.5f))
                        g.DrawLines(pen, line.ToArray());
            }
            g.Restore(clip);

            // legend
            if (traces.Count > 1)
            {
                // Entries stack down from the top right of the data area, one text line each.
                int y = area.Top + 2;
                foreach (PlotTrace trace in traces)
                {
                    Size size = TextRenderer.MeasureText(trace.Channel, Font);
                    // Each entry is placed from its own text width, so every name ends 4 pixels
                    // inside the right edge, after a 14-pixel stroke in the trace's colour.
                    int x = area.Right - size.Width - 20;
                    using (Pen pen = new Pen(trace.Color, 2))
                        g.DrawLine(pen, x, y + size.Height / 2, x + 14, y + size.Height / 2);
                    TextRenderer.DrawText(g, trace.Channel, Font, new Point(x + 16, y), ForeColor);
                    y += size.Height;
                }
            }
        }
    }
}
