using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace ClientSocketGUI.Reports.View
{
    /// <summary>
    /// Shows a report as a print preview, with a button that prints it on a printer chosen in the
    /// print dialog. Without any printer (the preview needs one) it shows the report's text.
    /// </summary>
    public class ReportContainerView : UserControl
    {
        private readonly XtraReport _report;

        public ReportContainerView(XtraReport report)
        {
            _report = report;

            Control preview;
            if (PrinterSettings.InstalledPrinters.Count > 0)
            {
                preview = new PrintPreviewControl { Document = report.CreatePrintDocument(), UseAntiAlias = true };
            }
            else
            {
                preview = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 11f), Text = report.Text.Replace("\n", Environment.NewLine) };
            }
            preview.Dock = DockStyle.Fill;

            var toolStrip = new ToolStrip { Dock = DockStyle.Top };
            toolStrip.Items.Add(new ToolStripButton("Печать", null, btnPrint_Click));

            Controls.Add(preview);
            Controls.Add(toolStrip);
        }

        /// <summary>
        /// The report shown; it prints itself (IReport).
        /// </summary>
        public object DocumentSource => _report;

        private void btnPrint_Click(object sender, EventArgs e)
        {
            using (var pd = new PrintDialog { PrinterSettings = new PrinterSettings() })
            {
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    _report.Print(pd.PrinterSettings.PrinterName);
                }
            }
        }
    }
}
