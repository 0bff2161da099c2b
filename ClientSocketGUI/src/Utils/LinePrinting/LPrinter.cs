using System;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ClientSocketGUI.Utils.LinePrinting
{
    /// <summary>
    /// Sends text to a line printer as it is, line by line, as one print job of plain text
    /// (through CUPS, the printing system under Mono). When the settings ask to print to a file,
    /// the text goes to PrintFileName instead.
    /// </summary>
    public class LPrinter
    {
        private const string CupsLibrary = "libcups.so.2";
        private const string CupsFormatText = "text/plain";
        private const int HttpStatusContinue = 100;

        private Stream _file;

        public PrinterSettings PrinterSettings { get; set; }

        /// <summary>
        /// Starts a print job named docName; false when the printer cannot take it.
        /// </summary>
        public bool Open(string docName)
        {
            try
            {
                if (PrinterSettings.PrintToFile)
                {
                    _file = File.Create(PrinterSettings.PrintFileName);
                    return true;
                }

                var jobId = cupsCreateJob(IntPtr.Zero, PrinterSettings.PrinterName, docName, 0, IntPtr.Zero);
                if (jobId <= 0)
                {
                    return false;
                }

                return cupsStartDocument(IntPtr.Zero, PrinterSettings.PrinterName, jobId, docName, CupsFormatText, 1) == HttpStatusContinue;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the text (UTF-8) to the open job.
        /// </summary>
        public void Print(string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            if (_file != null)
            {
                _file.Write(bytes, 0, bytes.Length);
                return;
            }

            cupsWriteRequestData(IntPtr.Zero, bytes, (IntPtr)bytes.Length);
        }

        /// <summary>
        /// Ends the job; the printer starts printing.
        /// </summary>
        public void Close()
        {
            if (_file != null)
            {
                _file.Dispose();
                _file = null;
                return;
            }

            cupsFinishDocument(IntPtr.Zero, PrinterSettings.PrinterName);
        }

        [DllImport(CupsLibrary)]
        private static extern int cupsCreateJob(IntPtr http, string name, string title, int numOptions, IntPtr options);

        [DllImport(CupsLibrary)]
        private static extern int cupsStartDocument(IntPtr http, string name, int jobId, string docName, string format, int lastDocument);

        [DllImport(CupsLibrary)]
        private static extern int cupsWriteRequestData(IntPtr http, byte[] buffer, IntPtr length);

        [DllImport(CupsLibrary)]
        private static extern int cupsFinishDocument(IntPtr http, string name);
    }
}
