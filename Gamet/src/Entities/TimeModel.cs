/*
 * Time window as a string range; FullRangeWithSlash joins From and To, e.g. "0600" and "1200" give
 * "0600/1200".
 */
using AbstractParser.Extensions;
using Gamet.Base;

namespace Gamet.Entities
{
    public class TimeModel : BaseEntity
    {
        public Range<string> Range { get; } = new Range<string>();

        public string FullRangeWithSlash => Range.From + "/" + Range.To;
    }
}
