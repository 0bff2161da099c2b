using System;
using System.Collections.Generic;
using AbstractParser;

namespace Metar.Entity
{
    /// <summary>
    /// Parse result of one METAR or SPECI; RemainingMetar starts as the full message and is
    /// consumed by the decoders, while RawMessage is kept for error positions.
    /// </summary>
    public sealed class MetarParserResult : ParserResult
    {
        /// <summary>
        /// None means the report type was not found.
        /// </summary>
        public enum MetarType
        {
            None,
            METAR,
            METAR_COR,
            SPECI,
            SPECI_COR
        }

        public MetarParserResult(string rawMessage)
        {
            RawMessage = rawMessage;
            RemainingMetar = rawMessage;
        }

        public string RemainingMetar { get; set; }

        public string FullHeaderType { get; set; }

        /// <summary>
        /// Null means the message has no header, so the other header groups are not required.
        /// </summary>
        public string HeaderType { get; set; }

        public string HeaderCommunicationCenter { get; set; }

        public string HeaderDatetime { get; set; }

        public string HeaderCorrectionMark { get; set; } = string.Empty;

        /// <summary>
        /// The correction mark is appended only when present, avoiding a trailing space.
        /// </summary>
        public string FullHeader =>
                HeaderCorrectionMark.Length == 0
                        ? FullHeaderType + " " + HeaderCommunicationCenter + " " + HeaderDatetime
                        : FullHeaderType + " " + HeaderCommunicationCenter + " " + HeaderDatetime + " " + HeaderCorrectionMark;

        public MetarType Type { get; set; }

        public string ICAO { get; set; } = string.Empty;

        public DateTime? DateTime { get; set; }

        /// <summary>
        /// AUTO, NIL or empty.
        /// </summary>
        public string Status { get; set; } = string.Empty;

        public SurfaceWind SurfaceWind { get; set; }

        /// <summary>
        /// Null when CAVOK is given or no visibility was found.
        /// </summary>
        public Visibility Visibility { get; set; }

        public bool Cavok { get; set; }

        public List<RunwayVisualRange> RunwaysVisualRange { get; set; } = new List<RunwayVisualRange>();

        public List<WeatherPhenomenon> PresentWeather { get; set; } = new List<WeatherPhenomenon>();

        public List<CloudLayer> Clouds { get; set; } = new List<CloudLayer>();

        public Value AirTemperature { get; set; }

        public Value DewPointTemperature { get; set; }

        /// <summary>
        /// Digits after Q; empty when no pressure group was found.
        /// </summary>
        public string Pressure { get; set; } = string.Empty;

        public WeatherPhenomenon RecentWeather { get; set; }

        /// <summary>
        /// The wind shear group as written, e.g. "WS R29".
        /// </summary>
        public string WindShear { get; set; }

        public RunwayState RunwayState { get; set; }

        /// <summary>
        /// Never null; Type stays Empty when the report has no trend.
        /// </summary>
        public Trend Trend { get; set; } = new Trend();

        public Rmk Rmk { get; set; }
    }
}
