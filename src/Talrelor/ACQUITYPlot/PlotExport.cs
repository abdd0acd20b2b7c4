using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Talrelor.ACQUITY.Plot;

namespace Talrelor.ACQUITYPlot
{
    /// <summary>
    /// Takes a plot out of the console: its samples as a text file, its picture as an image
    /// file, or its picture on paper.
    /// </summary>
    internal static class PlotExport
    {
        /// <summary>
        /// Writes each trace as a block of tab-separated lines: time (min), value.
        /// </summary>
        public static void SaveData(string path, IList<PlotTrace> traces, string pressureUnits)
        {
            StringBuilder text = new StringBuilder();
            foreach (PlotTrace trace in traces)
            {
                text.AppendFormat("# {0} {1}", trace.Instrument, trace.Channel);
                if (trace.IsPressure)
                    text.AppendFormat(" ({0})", pressureUnits);
                text.AppendLine();
                text.AppendLine("Time (min)\tValue");
                for (int i = 0; i < trace.Count; i++)
                    text.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0:F4}\t{1}", trace.Time(i), trace.Value(i)));
                text.AppendLine();
            }
            File.WriteAllText(path, text.ToString());
        }

        /// <summary>
        /// Saves the picture, as PNG unless the file name ends in .bmp or .jpg.
        /// </summary>
        public static void SaveImage(Image image, string path)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant();
            ImageFormat format = ImageFormat.Png;
            if (ext == ".bmp")
                format = ImageFormat.Bmp;
            else if (ext == ".jpg" || ext == ".jpeg")
                format = ImageFormat.Jpeg;
            image.Save(path, format);
        }

        /// <summary>
        /// Prints the picture under a title and a second header line, on the printer chosen in
        /// the print dialog.
        /// </summary>
        public static void Print(Image image, string title, string header, IWin32Window owner)
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                document.DocumentName = title;
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    Rectangle m = e.MarginBounds;
                    float y = m.Top;
                    using (Font titleFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
                    using (Font textFont = new Font(FontFamily.GenericSansSerif, 9))
                    {
                        e.Graphics.DrawString(title ?? string.Empty, titleFont, Brushes.Black, m.Left, y);
                        y += titleFont.GetHeight(e.Graphics) + 4;
                        e.Graphics.DrawString(header ?? string.Empty, textFont, Brushes.Black, m.Left, y);
                        y += textFont.GetHeight(e.Graphics) + 12;
                    }
                    float scale = Math.Min((float)m.Width / image.Width, (m.Bottom - y) / image.Height);
                    e.Graphics.DrawImage(image, m.Left, y, image.Width * scale, image.Height * scale);
                    e.HasMorePages = false;
                };
                dialog.Document = document;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                    document.Print();
            }
        }
    }
}
