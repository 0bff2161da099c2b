/*
 * Turns one stored flight rules report into the single-row data source that a report layout binds
 * to. Each read of DataSource converts the stored maps through MapHelper, builds the map
 * description text, and copies and reformats the report fields into a new VisualFlightRuleDto. The
 * nested DTO then derives the validity strings and the map link list that the layout shows.
 */
using ClientSocketGUI.Model;
using ClientSocketGUI.Model.Dto;
using ClientSocketGUI.Utils;
using Meteo.Application.DTO;
using Meteo.Domain.Model;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ClientSocketGUI.Reports.Presenter
{
    public class VisualFlightRulesReportPresenter : ReportPresenterBase
    {
        private readonly FlightRulesReport _dbReportObject;
        public VisualFlightRulesReportPresenter(FlightRulesReport item)
        {
            _dbReportObject = item;
        }

        public override string Title => "Полетная документация для полетов по ПВП";

        public List<VisualFlightRuleDto> DataSource
        {
            get
            {
                var dataSource = new List<VisualFlightRuleDto>();

                // ExistingMaps become the Maps shown in the layout, while Maps only feed the
                // description text.
                var existingMaps = MapHelper.ConvertToMapObject(_dbReportObject.ExistingMaps);
                var maps = MapHelper.ConvertToMapObject(_dbReportObject.Maps);
                var mapsDescriptionStr = GetMapsDescriptions(maps);

                // A null DtType becomes 0 and ReportType 1 sets IsPPP. The semicolon-separated
                // subregion and airport strings become lists, e.g. "A;B" gives [A, B]. Trailing
                // line breaks are trimmed from both texts, and a null manual text becomes empty.
                // DocumentDate uses the invariant "dd /MM/yy" pattern and FlightDate the "HHmm"
                // pattern, e.g. 14:05 gives "1405".
                var item = new VisualFlightRuleDto
                {
                    MeteoOrganization = _dbReportObject.MeteoOrganization,
                    AircraftType = _dbReportObject.AircraftType,
                    FlightNumber = _dbReportObject.FlightNumber,
                    DocumentDate = _dbReportObject.DocumentDate.ToString("dd /MM/yy", CultureInfo.InvariantCulture),
                    DtName = _dbReportObject.DtName,
                    DtType = _dbReportObject.DtType.GetValueOrDefault(),
                    PilotName = _dbReportObject.PilotName,
                    FlightDate = _dbReportObject.FlightDate.ToString("HHmm"),
                    ValidFrom = _dbReportObject.ValidityFrom,
                    ValidTo = _dbReportObject.ValidityTo,
                    RouteNameRus = _dbReportObject.RouteNameRus,
                    GametSubregions = _dbReportObject.GametSubregions.Split(';').ToList(),
                    IsPPP = _dbReportObject.ReportType == 1,
                    AirportCodes = _dbReportObject.AirportCodes.Split(';').ToList(),
                    SigmetAirmetForecasts = _dbReportObject.SigmetAirmetForecasts,
                    ReportText = _dbReportObject.ReportText.TrimEnd(new[] { '\n', '\r' }),
                    EditManualText = _dbReportObject.EditManualText != null ? _dbReportObject.EditManualText.TrimEnd(new[] { '\n', '\r' }) : "",
                    MapsDescriptionStr = mapsDescriptionStr,
                    Maps = existingMaps
                };

                // The layout gets exactly one row.
                dataSource.Add(item);
                return dataSource;
            }
        }

        /// <summary>
        /// The header and the closing blank line are written only when the stored Maps list is
        /// non-null and non-empty. Each converted map then adds its ReportString on its own line,
        /// so the text is empty when there are no maps.
        /// </summary>
        private string GetMapsDescriptions(List<MapObject> mapObjects)
        {
            StringBuilder result = new StringBuilder();

            if (_dbReportObject.Maps != null && _dbReportObject.Maps.Any())
            {
                result.Append("Дополнительно экипажу ВС предоставлен картографический материал:\n");
                foreach(var item in mapObjects)
                {
                    result.Append(item.ReportString);
                    result.Append("\n");
                }
                result.Append("\n");
            }

            return result.ToString();
        }


        /// <summary>
        /// Flat row bound by the report layout, with derived strings for validity and map links.
        /// </summary>
        public class VisualFlightRuleDto
        {
            public string RouteNameRus { get; set; }

            private List<MapObject> _maps;
            public string ValidityFrom => TimeHelper.ConvertDateTimeToString(ValidFrom, "");
            /// <summary>
            /// An end time of 00:00 prints as "2400", and as "24:00" in the colon form, so the
            /// period reads as ending at the end of its day. Other times go through TimeHelper with
            /// no separator, and the 2 variants use ":"; the start time has no midnight case.
            /// </summary>
            public string ValidityTo => ValidTo.Hour == 0 && ValidTo.Minute == 0 ? "2400" : TimeHelper.ConvertDateTimeToString(ValidTo, "");
            public string ValidityFrom2 => TimeHelper.ConvertDateTimeToString(ValidFrom, ":");
            public string ValidityTo2 => ValidTo.Hour == 0 && ValidTo.Minute == 0 ? "24:00" : TimeHelper.ConvertDateTimeToString(ValidTo, ":");



            public string ReportText { get; set; }
            public string AircraftType { get; set; }
            public string FlightNumber { get; set; }
            public string FlightDate { get; set; }
            public string PilotName { get; set; }
            public string DtName { get; set; }
            public int DtType { get; set; }
            public string MeteoOrganization { get; set; }
            public string DocumentDate { get; set; }
            public string EditManualText { get; set; }
            public string MapsDescriptionStr { get; set; }
            public List<string> AirportCodes { get; set; }
            public List<string> GametSubregions { get; set; }

            public List<MapObject> Maps
            {
                // Maps is created empty on first read, so MapUrls can project it without a null
                // check.
                get => _maps ?? (_maps = new List<MapObject>());
                set => _maps = value;
            }

            /// <summary>
            /// Each map is wrapped as a StringWrapper holding its LocalLink, in map order.
            /// </summary>
            public List<StringWrapper> MapUrls => Maps.Select(x => new StringWrapper { Text = x.LocalLink }).ToList();
            public DateTime ValidFrom { get; set; }
            public DateTime ValidTo { get; set; }
            public List<Meteo.Application.DTO.MessageDto> SigmetAirmetForecasts { get; set; }
            public bool IsPPP { get; set; }
        }
    }
}
