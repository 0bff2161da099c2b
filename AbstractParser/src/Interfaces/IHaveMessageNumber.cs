/*
 * Exposes two read-only strings: a message number and the text to find it.
 */
namespace AbstractParser.Interfaces
{
    public interface IHaveMessageNumber
    {
        string MessageNumber { get; }
        string StringToFindMessageNumber { get; }
    }
}
