/*
 * Prints message text after the user confirms a print dialog, either as plain lines on a line
 * printer or as a report on another printer. Print preselects the configured line printer for line
 * mode, normalizes line breaks, then routes to PrintText or PrintInk. In Auto mode the route
 * depends on whether the chosen printer's name equals the configured line printer name. Both
 * routes split on CR and LF, so blank lines survive as empty lines.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClientSocketGUI.Reports.Presenter;
using ClientSocketGUI.Reports.View;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils.LinePrinting;
using DevExpress.XtraReports.UI;

namespace ClientSocketGUI.Utils
{
    public static class MessagePrintHelper
    {
        /// <summary>
        /// Печать сообщения
        /// </summary>
        /// <param name="printType">Вариант печати - на принтер, на котором держат бланки для ОДМ или на другой принтер</param>
        public static void Print(string text, PrintType printType)
        {
            var ps = new PrinterSettings();
            if (printType == PrintType.Line)
            {
                if(!string.IsNullOrEmpty(Properties.Settings.Default.LinePrinterName))
                    ps.PrinterName = Properties.Settings.Default.LinePrinterName;
            }
            var pd = new PrintDialog { PrinterSettings = ps };
            // Collapsing CRLF and LFCR to LF keeps the later split on both characters from adding
            // an empty line per break: "A\r\nB" yields two lines, not three.
            text = text.Replace("\r\n", "\n").Replace("\n\r", "\n");
            if (pd.ShowDialog() == DialogResult.OK)
            {
                // Read back from the dialog, since the user may have picked another printer.
                ps = pd.PrinterSettings;

                switch (printType)
                {
                    case PrintType.Line:
                        PrintText(text, ps);
                        break;
                    case PrintType.Normal:
                        PrintInk(text, ps);
                        break;
                    case PrintType.Auto:
                        if (ps.PrinterName == Properties.Settings.Default.LinePrinterName)
                        {
                            PrintText(text, ps);
                        }
                        else
                        {
                            PrintInk(text, ps);
                        }
                        break;
                }                
            }
        }

        private static void PrintInk(string text, PrinterSettings ps)
        {
            var presenter = new PrintReportPresenter {DataSource = text.Split(new[] { '\r', '\n' }).Select(x => new PrintDto 
            { 
                Line = x,
            }).ToList() };

            new PrintReportView(presenter.DataSource).Print(ps.PrinterName);
        }

        private static void PrintText(string text, PrinterSettings ps)
        {
            var textToPrint = GetTextToPrint(text);

            var printer = new LPrinter { PrinterSettings = ps };
            // When Open fails, the user gets a message box and nothing is printed; Close is called
            // only after a successful Open.
            if (!printer.Open("Messages"))
            {
                TopMostMessageBox.Show("Не удалось инициализировать принтер. Возможно, он отключен или уже используется.",
                    Constants.FormTitle);
            }
            else
            {
                printer.Print(textToPrint);
                printer.Close();
            }
        }

        private static string GetTextToPrint(string text)
        {
            var lines = text.Split(new[] { '\r', '\n' });

            var sb = new StringBuilder();
            // With LinePrinterLinesBefore = 2 and LinePrinterLinesAfter = 1, "A\nB" becomes two
            // empty lines, then A, then B, then one empty line; zero adds no padding.
            for (int i = 0; i < Properties.Settings.Default.LinePrinterLinesBefore; i++)
            {
                sb.AppendLine();
            }
            foreach (var line in lines)
            {
                sb.AppendLine(line);
            }
            for (int i = 0; i < Properties.Settings.Default.LinePrinterLinesAfter; i++)
            {
                sb.AppendLine();
            }

            return sb.ToString();
        }
    }   
}
