using AbstractParser.Extensions;

namespace AbstractParser.Rules
{
    internal static class RuleHelper
    {
        /// <summary>
        /// Adds an error for text, located inside groupString (from its end with fromEnd).
        /// </summary>
        internal static void AddError(ParserResult result, string groupString, string text, ErrorCode code, bool fromEnd = false)
        {
            text = text ?? string.Empty;
            var index = fromEnd
                ? result.RawMessage.CalculateLastIndex(groupString, text)
                : result.RawMessage.CalculateIndex(groupString, text);
            result.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
