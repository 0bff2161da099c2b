using System.Collections.Generic;
using AbstractParser.Extensions;

namespace Metar.Entity
{
    /// <summary>
    /// The trend forecast of the report; null members mean the trend did not give that element.
    /// </summary>
    public sealed class Trend
    {
        /// <summary>
        /// Empty means the report has no trend.
        /// </summary>
        public enum ChangesType
        {
            Empty,
            Tempo,
            Becmg,
            Nosig
        }

        public ChangesType Type { get; set; }

        /// <summary>
        /// FM, TL, AT or empty; empty also for an FM..TL pair.
        /// </summary>
        public string TypeOfTime { get; set; } = string.Empty;

        public Range<string> PeriodOfTrend { get; } = new Range<string>();

        /// <summary>
        /// The time after AT.
        /// </summary>
        public string DatetimeOfChanges { get; set; }

        public SurfaceWind SurfaceWind { get; set; }

        public Visibility Visibility { get; set; }

        public List<WeatherPhenomenon> WeatherPhenomenons { get; set; }

        public List<CloudLayer> Clouds { get; set; }

        public string FullGroup { get; set; }
    }
}
