/*
 * Validates the decoded header and appends an error for each failed check without stopping the
 * chain. The country pointer and ICAO index must each appear in a one-entry allowed list. The
 * message number must have two digits and lie in its range. The date goes to DateRules, and only a
 * date that DateRules could read gets the today check.
 */
using System.Collections.Generic;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using Airep.Entities;

namespace Airep.Rules
{
    public static class HeaderRules
    {
        private const int NumberCorrectLength = 2;
        /// <summary>
        /// Both bounds are inclusive, so numbers 60 to 79 pass.
        /// </summary>
        private const int NumberLowBoundary = 60;
        private const int NumberTopBoundary = 79;
        /// <summary>
        /// Only "UARA" is accepted. The value is whatever non-digits come before the number, so
        /// "UARA60" gives "UARA".
        /// </summary>
        private static readonly ICollection<string> PossibleCountryPointers = new List<string> { "UARA" };
        private static readonly ICollection<string> PossibleIcaoIndexes = new List<string> { "RUKR" };

        public static void AllRules(AirepParserResult result, string groupString)
        {
            CountryPointerRule(result, groupString);
            NumberRule(result, groupString);
            IndexIcaoRule(result, groupString);

            // A null result skips DateRules.DateTimeIsToday.
            var dateCreated = DateRules.Rule(result, groupString, result.HeaderModel.DateCreated);

            if (dateCreated.HasValue)
            {
                DateRules.DateTimeIsToday(result, groupString, dateCreated.Value);
            }
        }

        private static void CountryPointerRule(AirepParserResult parserAirepParserResult, string groupString)
        {
            var countryPointer = parserAirepParserResult.HeaderModel.CountryPointer;

            if (PossibleCountryPointers.Contains(countryPointer))
            {
                return;
            }

            // The position of the rejected value is computed from the raw message and the header
            // group text.
            var errorIndex = parserAirepParserResult.RawMessage.CalculateIndex(groupString, countryPointer);

            parserAirepParserResult.Errors.Add(new ErrorInfo(countryPointer, errorIndex, ErrorCode.AirepTypeOrCountryInvalid));
        }

        private static void NumberRule(AirepParserResult parserAirepParserResult, string groupString)
        {
            var number = parserAirepParserResult.HeaderModel.Number;
            var numberToInt = int.Parse(number);

            bool CorrectNumber()
            {
                // A valid number has exactly two digits and lies within the bounds, e.g. "60" and
                // "79" pass, while "80" and "065" fail.
                return number.Length == NumberCorrectLength
                    && numberToInt >= NumberLowBoundary
                    && numberToInt <= NumberTopBoundary;
            }

            if (CorrectNumber())
            {
                return;
            }

            // The error carries the number text and its position within the header group.
            var errorIndex = parserAirepParserResult.RawMessage.CalculateIndex(groupString, number);

            parserAirepParserResult.Errors.Add(new ErrorInfo(number, errorIndex, ErrorCode.AirepMsgNumberInvalid));
        }

        private static void IndexIcaoRule(ParserResult parserAirepParserResult, string groupString)
        {
            // HeaderChunkDecoder stores IndexIcao on the base result, and only "RUKR" passes.
            var indexIcao = parserAirepParserResult.IndexIcao;

            if (PossibleIcaoIndexes.Contains(indexIcao))
            {
                return;
            }

            var errorIndex = parserAirepParserResult.RawMessage.CalculateIndex(groupString, indexIcao);

            parserAirepParserResult.Errors.Add(new ErrorInfo(indexIcao, errorIndex, ErrorCode.AirepInvalidIcaoIndex));
        }
    }
}
