/*
 * Holds one flight rules report: its route, validity window, flight and pilot details, text, draft
 * state and origin IP, plus the maps and forecasts attached to it. Read-only string properties
 * turn the report type, the draft flag and the validity times into display text. Map and
 * ReportForecast each carry a ReportId and a Report reference back to the report that owns them.
 */
using System;
using System.Collections.Generic;
using Meteo.Application.DTO;

namespace Meteo.Domain.Model
{
    public class FlightRulesReport
    {
        public string MeteoOrganization { get; set; }

        public DateTime DocumentDate { get; set; }

        public int ReportType { get; set; }

        public string RouteNameRus { get; set; }

        public string GametSubregions { get; set; }

        public string AirportCodes { get; set; }

        public DateTime ValidityFrom { get; set; }

        public DateTime ValidityTo { get; set; }

        public string AircraftType { get; set; }

        public string FlightNumber { get; set; }

        public string PilotName { get; set; }

        public string DtName { get; set; }

        public int? DtType { get; set; }

        public DateTime FlightDate { get; set; }

        public int Id { get; set; }

        public string ReportText { get; set; }

        public bool IsDraft { get; set; }

        public string EditManualText { get; set; }

        public string IpAddress { get; set; }

        public string ReportTypeString
        {
            // Only the value 1 shows as "ППП"; every other value, including 0, shows as "ПВП".
            get { return this.ReportType == 1 ? "ППП" : "ПВП"; }
        }

        public string IsDraftStr
        {
            // A true flag reads "Черновик" (draft), false reads "Архив" (archive).
            get { return this.IsDraft ? "Черновик" : "Архив"; }
        }

        public string ValidityFromStr
        {
            get { return this.ValidityFrom.ToString("HH:mm"); }
        }

        public string ValidityToStr
        {
            // An end time of exactly midnight is shown as "24:00" so the window reads as ending at
            // the end of the day: 00:00 gives "24:00", while 18:30 gives "18:30". Seconds are
            // ignored, so 00:00:30 also gives "24:00".
            get { return this.ValidityTo.Hour != 0 || this.ValidityTo.Minute != 0 ? this.ValidityTo.ToString("HH:mm") : "24:00"; }
        }        

        /// <summary>
        /// Unlike Maps and ReportForecasts, this list has no initializer and starts null.
        /// </summary>
        public List<Map> ExistingMaps { get; set; }

        public List<Map> Maps { get; set; } = new List<Map>();

        public List<ReportForecast> ReportForecasts { get; set; } = new List<ReportForecast>();

        /// <summary>
        /// SIGMET and AIRMET forecasts for the report's route, as the web archive sends them.
        /// </summary>
        public List<MessageDto> SigmetAirmetForecasts { get; set; }
    }

    /// <summary>
    /// A map attached to a report, with a link, a local file path, display text and a validity
    /// string.
    /// </summary>
    public class Map
    {
        public int Id { get; set; }
        public string Link { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Validity { get; set; }
        public int ReportId { get; set; }
        public FlightRulesReport Report { get; set; }
        public string MapLocalPath { get; set; }
    }    
}
