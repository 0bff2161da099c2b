/*
 * Mountain-closure entry holding body text, fixed Location and Time objects and the source text,
 * which starts empty.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class MountainClosureModel : BaseEntity, IHaveLocation, IHaveTime
    {
        public LocationModel Location { get; } = new LocationModel();

        public TimeModel Time { get; } = new TimeModel();
        public string Body { get; set; }
        public string RawMessage { get; set; } = "";
    }
}
