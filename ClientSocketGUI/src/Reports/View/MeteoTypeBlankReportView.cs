using System.Collections.Generic;
using System.Linq;
using System.Text;
using ClientSocketGUI.Reports.Presenter;
using DevExpress.XtraReports.UI;

namespace ClientSocketGUI.Reports.View
{
    /// <summary>
    /// Blank of the message's type: the organisation, the caption of the type (with the ICAO code
    /// where the type has one), the date and time of printing, then every line of the message.
    /// </summary>
    public class MeteoTypeBlankReportView : XtraReport
    {
        public MeteoTypeBlankReportView(List<MeteoBlankDto> dataSource)
        {
            var header = dataSource.FirstOrDefault() ?? new MeteoBlankDto();

            var sb = new StringBuilder();
            sb.Append(header.MeteoOrganization).Append('\n');
            sb.Append(header.Caption).Append('\n');
            sb.Append("Дата: ").Append(header.DocumentDate).Append("   Время: ").Append(header.DocumentTime).Append('\n');
            sb.Append('\n');
            sb.Append(string.Join("\n", dataSource.SelectMany(x => x.Line).Select(x => x.Line.TrimEnd('\r', '\n'))));
            Text = sb.ToString();
        }
    }
}
