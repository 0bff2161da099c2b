/*
 * Location description split into strings: the raw text, two symbol fields, a value, the remaining
 * area text and a group name.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class LocationModel : BaseEntity
    {
        public string RawLocation { get; set; }

        public string FirstSymbol { get; set; }

        public string SecondSymbol { get; set; }

        public string Value { get; set; }

        public string AreaWithRemainString { get; set; }

        public string GroupName { get; set; }
    }
}
