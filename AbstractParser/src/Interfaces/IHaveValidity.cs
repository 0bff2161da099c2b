/*
 * Exposes one read-only Range<string> validity, the type ICanHaveCancelMessage also uses.
 */
using AbstractParser.Extensions;

namespace AbstractParser.Interfaces
{
    public interface IHaveValidity
    {
        Range<string> Validity { get; }
    }
}
