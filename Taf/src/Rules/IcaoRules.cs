/*
 * Rejects a message whose ICAO index is not a known key in Constants.IcaoRunwaysDictionary.
 * AllRules stores the parser result and group string before the check reads them. A failure throws
 * ParserStopException and stops parsing instead of being collected with other errors.
 */
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Utils;
using Taf.Entity;

namespace Taf.Rules
{
    public static class IcaoRules
    {
        private static string _groupString = string.Empty;
        private static TafParserResult _parserResult;
        
        public static void AllRules(TafParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;

            CheckCorrectIcaoValue();
        }
        
        /// <summary>
        /// Проверяет, что текущий icao индекс присутствует в списке известных индексов.
        /// </summary>
        private static void CheckCorrectIcaoValue()
        {
            // With no matching key, FirstOrDefault returns a default pair whose Value is null. A
            // key that maps to a null value is rejected too.
            if (Constants.IcaoRunwaysDictionary.FirstOrDefault(u => u.Key == _parserResult.IndexIcao).Value == null)
            {
                AddError(_parserResult.IndexIcao, ErrorCode.IcaoIndexInvalidValue);
            }
        }
        
        /// <summary>
        /// Add error to collection in parserResult.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            int indexOf = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, indexOf, code));
        }
    }
}
