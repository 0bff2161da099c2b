// Stands in for DevExpress.XtraReports: a report is text that its report class gives it
// (Text), followed by pictures (image files, one page each); it prints them on a printer or
// shows them in a print preview.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraReports
{
    /// <summary>
    /// A document that can be printed.
    /// </summary>
    public interface IReport
    {
        /// <summary>
        /// Prints on the given printer, or on the default one when printerName is empty.
        /// </summary>
        void Print(string printerName = null);
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A printable report made of the lines of Text.
    /// </summary>
    public class XtraReport : Component, IReport
    {
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// Image files printed after the text, each on a page of its own, scaled to the page.
        /// </summary>
        public List<string> Pictures { get; } = new List<string>();

        private readonly Font _font = new Font(FontFamily.GenericMonospace, 11f);

        private static readonly StringFormat NoClip = new StringFormat(StringFormatFlags.NoClip);

        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        public void Print(string printerName = null)
        {
            using (var document = CreatePrintDocument())
            {
                if (!string.IsNullOrEmpty(printerName))
                {
                    document.PrinterSettings.PrinterName = printerName;
                }

                document.Print();
            }
        }

        /// <summary>
        /// A document that prints Text page by page, then the Pictures; a PrintPreviewControl shows
        /// it as a preview.
        /// </summary>
        public PrintDocument CreatePrintDocument()
        {
            var lines = (Text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            var next = 0;
            var picture = 0;
            var document = new PrintDocument { DocumentName = GetType().Name };
            document.BeginPrint += (s, e) =>
            {
                next = 0;
                picture = 0;
            };
            document.PrintPage += (s, e) =>
            {
                // Mono draws on a printer's page in points (1/72 inch) where it gives the bounds in
                // hundredths of an inch; the preview is drawn right.
                if (IsMono && !document.PrintController.IsPreview)
                {
                    e.Graphics.ResetTransform();
                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                }

                if (next == lines.Length)
                {
                    using (var image = Image.FromFile(Pictures[picture++]))
                    {
                        var scale = Math.Min((float)e.MarginBounds.Width / image.Width, (float)e.MarginBounds.Height / image.Height);
                        e.Graphics.DrawImage(image, e.MarginBounds.Left, e.MarginBounds.Top, image.Width * scale, image.Height * scale);
                    }

                    e.HasMorePages = picture < Pictures.Count;
                    return;
                }

                // A line wider than the page is wrapped at words (without NoClip Mono prints a
                // laid-out line blank).
                var lineHeight = _font.GetHeight(e.Graphics);
                var y = (float)e.MarginBounds.Top;
                while (next < lines.Length)
                {
                    var height = Math.Max(lineHeight, e.Graphics.MeasureString(lines[next], _font, e.MarginBounds.Width).Height);
                    if (y + height > e.MarginBounds.Bottom && y > e.MarginBounds.Top)
                    {
                        break;
                    }

                    e.Graphics.DrawString(lines[next], _font, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, height), NoClip);
                    y += height;
                    next++;
                }

                e.HasMorePages = next < lines.Length || Pictures.Count > 0;
            };
            return document;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _font.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>
    /// Placeholder: the program imports this namespace but uses none of its types.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Placeholder: the program imports this namespace but uses none of its types.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
