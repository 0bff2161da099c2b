/*
 * Holds one change group of a forecast: its raw text, its change kind, its period as text and as
 * dates, an optional probability, and the wind, visibility, weather and cloud values it forecasts.
 * Both period ranges exist from construction, and the change kind stays None until it is assigned.
 */
using System;
using System.Collections.Generic;
using AbstractParser.Enums;
using AbstractParser.Extensions;

namespace Taf.Entity
{
    public class ExpectedChanges
    {
        public string FullGroup { get; set; }

        public string FMDatetimeOfChangesStr { get; set; }

        public DateTime? DatetimeOfChanges { get; set; }

        public string ProbabilityValue { get; set; }
               
        public SurfaceWind SurfaceWind { get; set; }

        public Visibility Visibility { get; set; }

        public bool Cavok { get; set; }

        public List<WeatherPhenomenon> WeatherPhenomenons { get; set; }

        public List<CloudLayer> Clouds { get; set; }

        public string CloudsFullGroup { get; set; }

        public Range<string> PeriodOfChanges { get; set; } = new Range<string>();

        public Range<DateTime> PeriodOfChangesDatetime { get; set; } = new Range<DateTime>();

        public ChangesType ChangesType { get; set; } = ChangesType.None;       
    }
}
