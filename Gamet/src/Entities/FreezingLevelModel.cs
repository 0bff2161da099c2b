/*
 * Freezing-level entry keeping height, its qualifiers and body text as strings next to a fixed
 * Location object; unlike most entries here it carries no time.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class FreezingLevelModel : BaseEntity,IHaveLocation
    {
        public LocationModel Location { get; } = new LocationModel();
        public string Abv { get; set; }
        public string Height { get; set; }
        public string M { get; set; }
        public string AmslOrAgl { get; set; }
        public string Body { get; set; }
        public string SfcOrNil { get; set; }
        /// <summary>
        /// Empty until the source text is assigned.
        /// </summary>
        public string RawMessage { get; set; } = "";
    }
}
