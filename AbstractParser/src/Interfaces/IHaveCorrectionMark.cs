/*
 * Exposes two read-only strings for a correction mark and its lookup text.
 */
namespace AbstractParser.Interfaces
{
    public interface IHaveCorrectionMark
    {
        string HeaderCorrectionMark { get; }
        string StringToFindCorrectionMark { get; }
    }
}
