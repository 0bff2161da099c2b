/*
 * Entity holding only a Body string, reachable through the IHaveOnlyBody interface.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class BaricCentersEntity : BaseEntity, IHaveOnlyBody
    {
        public string Body { get; set; }
    }
}
