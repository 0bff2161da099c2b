/*
 * Mountain-wave entry with body text, fixed Location and Time objects, a height range and the
 * source text.
 */
using AbstractParser.Extensions;
using Gamet.Base;

namespace Gamet.Entities
{
    public class MountainWavesModel : BaseEntity, IHaveLocation, IHaveTime
    {
        public LocationModel Location { get; } = new LocationModel();

        public TimeModel Time { get; } = new TimeModel();
        public string Body { get; set; }

        /// <summary>
        /// The Range instance is fixed; callers set its From and To.
        /// </summary>
        public readonly Range<string> Echelon = new Range<string>();

        public string RawMessage { get; set; } = "";
    }
}
