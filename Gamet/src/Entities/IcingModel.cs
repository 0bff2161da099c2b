/*
 * Icing entry holding body text, fixed Location and Time objects, a height range and the source
 * text.
 */
using AbstractParser.Extensions;
using Gamet.Base;

namespace Gamet.Entities
{
    public class IcingModel : BaseEntity, IHaveLocation, IHaveTime
    {
        public string Body { get; set; }
        public LocationModel Location { get; } = new LocationModel();
        public TimeModel Time { get; } = new TimeModel();

        /// <summary>
        /// Readonly fixes only the Range instance; its From and To stay writable.
        /// </summary>
        public readonly Range<string> Echelon = new Range<string>();

        public string RawMessage { get; set; } = "";
    }
}
