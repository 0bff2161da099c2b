/*
 * Checks an echelon range of two codes in order. An empty lower code ends the check; otherwise
 * each code must be three characters, both must parse as integers, and the upper must be greater
 * than the lower. A group containing ABV has its upper code reported. Each failure adds an
 * ErrorInfo located within the group.
 */
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Entities;

namespace Gamet.Rules.Secn_1
{
    public static class IceTurbMtwRules
    {
        public static void AllRules(GametParserResult result,
            string groupString,
            Range<string> echelon)
        {
            var codeFrom = echelon.From;
            var codeTo = echelon.To;
            if (codeFrom.Length == 0) return;
            if (codeFrom.Length != 3)
            {
                var text = codeFrom;
                var index = result.RawMessage.CalculateIndex(groupString, text);

                result.Errors.Add(new ErrorInfo(text, index, ErrorCode.GametIncorrectEchelon));
            }

            // With an empty upper code, only the lower code's length is checked.
            if (codeTo.Length == 0) return;
            if (codeTo.Length != 3)
            {
                var text = codeTo;
                var index = result.RawMessage.CalculateIndex(groupString, text);

                result.Errors.Add(new ErrorInfo(text, index, ErrorCode.GametIncorrectEchelon));
            }

            // A non-numeric lower code is reported as an invalid code.
            if (!int.TryParse(echelon.From, out var value1))
            {
                var text = codeFrom;
                var index = result.RawMessage.CalculateIndex(groupString, text);

                result.Errors.Add(new ErrorInfo(text, index, ErrorCode.GametIncorrectEchelon));
                // The remaining comparisons need both numbers, so the rule stops here.
                return;
            }

            if (!int.TryParse(echelon.To, out var value2))
            {
                var text = codeTo;
                var index = result.RawMessage.CalculateIndex(groupString, text);

                result.Errors.Add(new ErrorInfo(text, index, ErrorCode.GametIncorrectEchelon));
                return;
            }

            // Equal codes are reported too: 100/100 and 100/050 both give
            // GametIncorrectTopLessThanBottom.
            if (value2 <= value1)
            {
                var text = codeFrom + "/" + codeTo;
                var index = result.RawMessage.CalculateIndex(groupString, text);

                result.Errors.Add(new ErrorInfo(text, index, ErrorCode.GametIncorrectTopLessThanBottom));
            }

            // Any ABV in the group text reports the upper code with its slash, whatever the
            // earlier checks found.
            if (groupString.Contains("ABV"))
            {
                var text = "/" + codeTo;
                var index = result.RawMessage.CalculateIndex(groupString, text);

                result.Errors.Add(new ErrorInfo(text, index, ErrorCode.GametIncorrectTopEchelonWithAbv));
            }
        }
    }
}
