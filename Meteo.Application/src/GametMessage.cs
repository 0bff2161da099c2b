/*
 * Plain data classes that hold one decoded GAMET message: the original text, a header, and two
 * sections. Each section keeps its raw group strings next to a list of group parsers. Every string
 * starts empty and every nested object and list is allocated at construction, so a new message has
 * no null members except the nullable timestamps.
 */
using System;
using System.Collections.Generic;
using Meteo.Application.GametGroupParsers;

namespace Meteo.Application
{
    /// <summary>
    /// Root object. Its three parts are created eagerly, so callers can fill in properties without
    /// null checks.
    /// </summary>
    public class GametMessage
    {
        public String OriginalMessage { get; set; } = string.Empty;
        public GametHeader GametHeader { get; set; } = new GametHeader();
        public GametSection1 GametSection1 { get; set; } = new GametSection1();
        public GametSection2 GametSection2 { get; set; } = new GametSection2();
    }

    public class GametHeader
    {
        public string SendAddress { get; set; } = string.Empty;
        /// <summary>
        /// Null means the timestamp was not set. The same holds for ValidFrom and ValidTo.
        /// </summary>
        public DateTime? SendTimeStamp { get; set; }
        public string Fir { get; set; } = string.Empty;
        public string AddressGamet { get; set; } = string.Empty;
        public string Subregions { get; set; } = string.Empty;
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        /// <summary>
        /// Defaults to 0 when no value has been assigned.
        /// </summary>
        public int Below { get; set; }
        public GametType Type { get; set; }
        public string Key { get; set; } = string.Empty;
    }

    public class GametSection1
    {
        public string RawText { get; set; } = string.Empty;
        public bool HazardousWxNil { get; set; }
        public string RawWind { get; set; } = string.Empty;
        public string RawVis { get; set; } = string.Empty;
        public string RawSigwx { get; set; } = string.Empty;
        public string RawObsc { get; set; } = string.Empty;
        public string RawCld { get; set; } = string.Empty;
        public string RawIce { get; set; } = string.Empty;
        public string RawTurb { get; set; } = string.Empty;
        public string RawMtw { get; set; } = string.Empty;
        public string RawSigmet { get; set; } = string.Empty;
        /// <summary>
        /// Starts as an empty list owned by this section instance and is not shared with
        /// GametSection2.
        /// </summary>
        public List<IGametGroupParser> Parsers { get; set; } = new List<IGametGroupParser>();
    }

    public class GametSection2
    {
        public string RawText { get; set; } = string.Empty;
        public string RawPSys { get; set; } = string.Empty;
        public string RawWindT { get; set; } = string.Empty;
        public string RawCld { get; set; } = string.Empty;
        public string RawFzlvl { get; set; } = string.Empty;
        public string RawMnmQnh { get; set; } = string.Empty;
        public string RawSea { get; set; } = string.Empty;
        public string RawVa { get; set; } = string.Empty;
        public string RawVis { get; set; } = string.Empty;
        /// <summary>
        /// Separate empty list from the one in GametSection1, so parsers added here do not appear
        /// in section 1.
        /// </summary>
        public List<IGametGroupParser> Parsers { get; set; } = new List<IGametGroupParser>();
    }
}
