using AbstractParser.Interfaces;

namespace AbstractParser.EmptyParser
{
    /// <summary>
    /// Parser for message types that have none: the result holds the text and no errors.
    /// </summary>
    public class EmptyParser : IParse
    {
        public ParserResult Parse(string rawString)
        {
            return new EmptyParserResult { RawMessage = rawString };
        }
    }

    public class EmptyParserResult : ParserResult
    {
    }
}
