/*
 * Entity with only a Body string, exposed through IHaveOnlyBody.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class VolcanicEruptionsModel : BaseEntity, IHaveOnlyBody
    {
        public string Body { get; set; }
    }
}
