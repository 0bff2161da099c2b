/*
 * Collects everything parsed from one forecast message, and the rule classes read their input from
 * it. The constructor stores the raw text both as the message and as the remaining text, and fixes
 * the accepted header name types. Header parts are joined with single spaces into the full header.
 * Change groups accumulate in a collection that exists from construction, so callers add to it
 * rather than replace it.
 */
using System;
using System.Collections.Generic;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Interfaces;

namespace Taf.Entity
{
    public sealed class TafParserResult : ParserResult, IHaveCorrectionMark
    {
        public TafParserResult(string rawMessage = "")
        {
            RemainingTaf = rawMessage;
            RawMessage = rawMessage;
            PossibleNameType = new List<string> { "FC", "FT" };
        }

        public Range<string> Validity { get; } = new Range<string>();

        public Range<DateTime> ValidityDatetime { get; } = new Range<DateTime>();

        public string FullHeaderType { get; set; }

        public string HeaderType { get; set; }
               
        public string HeaderCommunicationCenter { get; set; }

        public string HeaderDatetime { get; set; }

        /// <summary>
        /// Starts empty rather than null, so FullHeader can read its Length and TypeRules sees "no
        /// mark" by default.
        /// </summary>
        public string HeaderCorrectionMark { get; set; } = string.Empty;

        /// <summary>
        /// With type "FC", an empty mark and the other parts set, the result is type, centre and
        /// datetime separated by single spaces; a non-empty mark adds a fourth space-separated
        /// part.
        /// </summary>
        public string FullHeader =>
                HeaderCorrectionMark.Length == 0
                        ? FullHeaderType + " " + HeaderCommunicationCenter + " " + HeaderDatetime
                        : FullHeaderType + " " + HeaderCommunicationCenter + " " + HeaderDatetime + " " + HeaderCorrectionMark;

        /// <summary>
        /// Always omits the correction mark, so it equals FullHeader whenever the mark is empty.
        /// </summary>
        public string StringToFindCorrectionMark =>
                FullHeaderType + " " + HeaderCommunicationCenter + " " + HeaderDatetime;

        public bool IsCancelMsg { get; set; }

        public string RemainingTaf { get; set; } = string.Empty;

        public string Type { get; set; } = string.Empty;

        public string Time { get; set; }

        public SurfaceWind SurfaceWind { get; set; }

        public Visibility Visibility { get; set; }

        public bool Cavok { get; set; }

        public List<WeatherPhenomenon> WeatherPhenomenons { get; set; }

        public List<CloudLayer> Clouds { get; set; }
        
        public string CloudsFullGroup { get; set; }

        public Temperature MinimumTemperature { get; set; }

        public Temperature MaximumTemperature { get; set; }

        public ICollection<ExpectedChanges> ExpectedChangesInfo { get; } = new List<ExpectedChanges>();        
    }
}
