/*
 * Turns one raw string into a ParserResult through a single method.
 */
namespace AbstractParser.Interfaces
{
    public interface IParse
    {
        ParserResult Parse(string rawString);
    }
}
