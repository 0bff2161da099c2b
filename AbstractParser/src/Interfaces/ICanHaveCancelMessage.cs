/*
 * Exposes two read-only values: a cancel number string and a Range<string> validity.
 */
using AbstractParser.Extensions;

namespace AbstractParser.Interfaces
{
    public interface ICanHaveCancelMessage
    {
        string CancelMessageNumber { get; }
        Range<string> CancelValidity { get; }
    }
}
