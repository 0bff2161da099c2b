/*
 * Builds the printable text of flight documentation from a list of items. Each item appends one
 * block to a shared StringBuilder: header lines, the report text, the SIGMET/AIRMET forecasts,
 * optional manual text, map descriptions and the issuer line. Each item's map URLs are added to
 * Pictures. Text is set once, after all items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ClientSocketGUI.Model;
using DevExpress.XtraReports.UI;
using static ClientSocketGUI.Reports.Presenter.VisualFlightRulesReportPresenter;

namespace ClientSocketGUI.Reports.View
{
    /// <summary>
    /// Flight documentation for VFR (ПВП) or IFR (ППП) flights: the data of the flight, the
    /// forecasts, SIGMET/AIRMET, the forecaster's text and the maps (printed after the text).
    /// </summary>
    public class VisualFlightRulesReportView : XtraReport
    {
        public VisualFlightRulesReportView(List<VisualFlightRuleDto> dataSource)
        {
            var sb = new StringBuilder();
            foreach (var item in dataSource)
            {
                sb.Append(item.MeteoOrganization).Append('\n');
                sb.Append("ПОЛЕТНАЯ ДОКУМЕНТАЦИЯ ДЛЯ ПОЛЕТОВ ПО ").Append(item.IsPPP ? "ППП" : "ПВП").Append('\n');
                sb.Append("Дата: ").Append(item.DocumentDate).Append('\n');
                sb.Append("Маршрут: ").Append(item.RouteNameRus).Append('\n');
                // The GAMET subregions line appears only for VFR items.
                if (!item.IsPPP)
                {
                    sb.Append("Районы GAMET: ").Append(string.Join(", ", item.GametSubregions)).Append('\n');
                }
                sb.Append("Аэродромы: ").Append(string.Join(" ", item.AirportCodes)).Append('\n');
                sb.Append("Срок действия: ").Append(item.ValidityFrom2).Append(" - ").Append(item.ValidityTo2).Append(" UTC").Append('\n');
                sb.Append("Тип ВС: ").Append(item.AircraftType).Append("   Рейс: ").Append(item.FlightNumber).Append('\n');
                sb.Append("КВС: ").Append(item.PilotName).Append('\n');
                sb.Append('\n');
                sb.Append(item.ReportText).Append('\n');
                sb.Append('\n');
                sb.Append("SIGMET/AIRMET:").Append('\n');
                // A null forecast list counts as empty, so the section prints "НЕТ".
                var sigmets = item.SigmetAirmetForecasts ?? new List<Meteo.Application.DTO.MessageDto>();
                // "\r\r\n" is replaced before "\r\n", so it becomes a single "\n". In the other
                // order a stray "\r" would remain. Trailing newlines are trimmed so the forecasts
                // join with exactly one "\n" between them.
                sb.Append(sigmets.Any() ? string.Join("\n", sigmets.Select(x => x.Text.Replace("\r\r\n", "\n").Replace("\r\n", "\n").TrimEnd('\n'))) : "НЕТ").Append('\n');
                sb.Append('\n');
                // Null or empty manual text skips both the text and its blank line.
                if (!string.IsNullOrEmpty(item.EditManualText))
                {
                    sb.Append(item.EditManualText).Append('\n');
                    sb.Append('\n');
                }
                // No newline is added after the map descriptions, so their own line endings decide
                // where the issuer line starts.
                sb.Append(item.MapsDescriptionStr);
                // Only DtType equal to Meteorologist prints "синоптик"; every other value prints
                // "техник".
                sb.Append("Документацию выдал: ").Append(item.DtType == (int)FlightRuleReportOperatorType.Meteorologist ? "синоптик" : "техник")
                    .Append(' ').Append(item.DtName).Append("   Время выдачи: ").Append(item.FlightDate).Append(" UTC");
                // The maps whose images are kept in the maps cache.
                Pictures.AddRange(item.MapUrls.Select(x => x.Text));
            }
            // An empty data source leaves Text as an empty string.
            Text = sb.ToString();
        }
    }
}
