using System.Collections.Generic;
using System.Linq;
using System.Text;
using ClientSocketGUI.Reports.Presenter;
using DevExpress.XtraReports.UI;

namespace ClientSocketGUI.Reports.View
{
    /// <summary>
    /// METEO blank: the organisation and the time of printing in the header, then every line of
    /// the message.
    /// </summary>
    public class MeteoBlankReportView : XtraReport
    {
        public MeteoBlankReportView(List<MeteoBlankDto> dataSource)
        {
            // The header fields do not depend on the row, so an empty list still gets them.
            var header = dataSource.FirstOrDefault() ?? new MeteoBlankDto();

            var sb = new StringBuilder();
            sb.Append(header.MeteoOrganization).Append('\n');
            sb.Append(header.DocumentDateTime).Append('\n');
            sb.Append('\n');
            sb.Append(string.Join("\n", dataSource.SelectMany(x => x.Line).Select(x => x.Line.TrimEnd('\r', '\n'))));
            Text = sb.ToString();
        }
    }
}
