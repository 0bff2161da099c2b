using System.Collections.Generic;
using System.Linq;
using ClientSocketGUI.Reports.Presenter;
using DevExpress.XtraReports.UI;

namespace ClientSocketGUI.Reports.View
{
    /// <summary>
    /// Plain printout of a message: one report row per line, blank lines kept.
    /// </summary>
    public class PrintReportView : XtraReport
    {
        public PrintReportView(List<PrintDto> dataSource)
        {
            Text = string.Join("\n", dataSource.Select(x => x.Line));
        }
    }
}
