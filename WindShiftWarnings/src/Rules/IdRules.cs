/*
 * Checks a message number's length and records where the first checked number lies in the raw
 * message.
 */
using AbstractParser;
using AbstractParser.Extensions;

namespace WindShiftWarnings.Rules
{
    public static class IdRules
    {
        private const int ValidMinNumberLength = 1;
        private const int ValidMaxNumberLength = 2;

        public static void NumberRule(WindShiftWarningParserResult aerodromeWarningsParserResult, string groupString, string number)
        {
            var index = aerodromeWarningsParserResult.RawMessage.CalculateIndex(groupString, number);
            // Only the first call records the position and length; numbers checked later leave
            // them unchanged.
            if (!aerodromeWarningsParserResult.Returns.IdPosition.HasValue)
            {
                aerodromeWarningsParserResult.Returns.IdLength = number.Length;
                aerodromeWarningsParserResult.Returns.IdPosition = index;
            }

            // One or two characters pass: "7" and "12" pass, while "123" is reported as
            // InvalidAerodromeNumber.
            if (number.Length == ValidMinNumberLength || number.Length == ValidMaxNumberLength)
            {
                return;
            }

            aerodromeWarningsParserResult.Errors.Add(new ErrorInfo(number, index, ErrorCode.InvalidAerodromeNumber));
        }
    }
}
