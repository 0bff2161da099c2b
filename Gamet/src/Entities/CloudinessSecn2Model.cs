/*
 * Second-section cloud entry storing boundaries, two modifier fields, the height reference and
 * body text as strings, alongside fixed Location and Time objects.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class CloudinessSecn2Model : BaseEntity, IHaveLocation, IHaveTime
    {
        public LocationModel Location { get; } = new LocationModel();
        /// <summary>
        /// Like Location, Time is created once here and only its members change.
        /// </summary>
        public TimeModel Time { get; } = new TimeModel();
        public string LowBoundary { get; set; }
        public string TopBoundary { get; set; }
        public string FirstModificator { get; set; }
        public string SecondModificator { get; set; }
        public string AglOrAmsl { get; set; }
        public string M { get; set; }
        public string Body { get; set; }
        /// <summary>
        /// Empty by default, so it is not null unless assigned.
        /// </summary>
        public string RawMessage { get; set; } = "";
    }
}
