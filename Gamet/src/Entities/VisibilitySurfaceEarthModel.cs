/*
 * Surface-visibility entry: visibility value and quantity as strings, the text before the
 * phenomena, fixed Location and Time, and the source text.
 */
using System.Collections.Generic;
using Gamet.Base;

namespace Gamet.Entities
{
    public class VisibilitySurfaceEarthModel : BaseEntity, IHaveLocation, IHaveTime
    {
        public LocationModel Location { get; } = new LocationModel();
        public TimeModel Time { get; } = new TimeModel();
        public string BodyBeforePhenomenon { get; set; }
        public string Visibility { get; set; }
        public string VisibilityQuantity { get; set; }
        /// <summary>
        /// Starts as an empty list that cannot be replaced; callers add PhenomenonModel items to
        /// it.
        /// </summary>
        public ICollection<PhenomenonModel> PhenomenonModels { get; } = new List<PhenomenonModel>();

        public string RawMessage { get; set; } = "";
    }
}
