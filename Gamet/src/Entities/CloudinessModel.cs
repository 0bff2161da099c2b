/*
 * Cloud entry that keeps every parsed field as a raw string, with fixed Location and Time
 * sub-objects and the source text.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class CloudinessModel : BaseEntity, IHaveLocation, IHaveTime
    {
        /// <summary>
        /// Get-only and created with the entity, so Location is never replaced; callers fill in its
        /// members.
        /// </summary>
        public LocationModel Location { get; } = new LocationModel();

        public TimeModel Time { get; } = new TimeModel();
        public string TopBoundary { get; set; }
        public string LowBoundary { get; set; }
        public string Cloudiness { get; set; }
        public string AmslOrAgl { get; set; }
        public string CbOrTsu { get; set; }
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string RawMessage { get; set; } = "";
    }
}
