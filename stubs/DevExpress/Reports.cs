// Stands in for DevExpress.XtraReports: a report is text that its report class gives it
// (Text); it prints that text on a printer or shows it in a print preview.
using System;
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

        private readonly Font _font = new Font(FontFamily.GenericMonospace, 11f);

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
        /// A document that prints Text page by page; a PrintPreviewControl shows it as a preview.
        /// </summary>
        public PrintDocument CreatePrintDocument()
        {
            var lines = (Text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            var next = 0;
            var document = new PrintDocument { DocumentName = GetType().Name };
            document.BeginPrint += (s, e) => next = 0;
            document.PrintPage += (s, e) =>
            {
                var lineHeight = _font.GetHeight(e.Graphics);
                var y = (float)e.MarginBounds.Top;
                while (next < lines.Length && y + lineHeight <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[next], _font, Brushes.Black, e.MarginBounds.Left, y);
                    y += lineHeight;
                    next++;
                }

                e.HasMorePages = next < lines.Length;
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
