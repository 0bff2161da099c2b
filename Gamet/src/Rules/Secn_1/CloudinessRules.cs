/*
 * Validates the cloud group: the top and base heights, their relation, the top against the FL
 * value from the message header, and the AMSL/AGL reference word. AllCloudinessRules runs the four
 * height rules in order and then the reference word check. Each rule reads the same
 * CloudinessModel and adds ErrorInfo records located within the group. TopBoundaryRule and
 * LowBoundaryRule report text that does not parse, while the rules that compare numbers return
 * early on it, so a bad value is reported once.
 */
using System.Collections.Generic;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using Gamet.Entities;

namespace Gamet.Rules.Secn_1
{
    public static class CloudinessRules
    {
        private const int MinLengthTopBoundary = 3;
        private const int MaxLengthTopBoundary = 4;

        private const int MinLengthLowerBoundary = 3;
        private const int MaxLengthLowerBoundary = 4;
        private const int MaxLowerBoundary = 300;

        public static void AllCloudinessRules(GametParserResult gametParserResult,
            string groupString,
            CloudinessModel model)
        {
            TopBoundaryRule(gametParserResult, groupString, model);
            LowBoundaryRule(gametParserResult, groupString, model);
            LowBoundarySpecialRule(gametParserResult, groupString, model);
            TopBoundaryFlRule(gametParserResult, groupString, model);

            var possibleAmsl = new List<string>
            {
                "AMSL",
                "AGL"
            };

            WordRules.PossibleValuesRule(gametParserResult, groupString, model.AmslOrAgl, possibleAmsl,
                ErrorCode.GametIncorrectAmslOrAgl);
        }

        private static void TopBoundaryRule(ParserResult gametParserResult,
            string groupString,
            CloudinessModel model)
        {
            var topBoundary = model.TopBoundary;

            // XXX is accepted as a top; because it does not parse, the numeric rules below skip it
            // as well.
            if (topBoundary.Equals("XXX")) return;

            // A top must be 3 or 4 characters and parse to a positive number: "080" passes, while
            // "000", "12" and "12345" are reported.
            if (topBoundary.Length is MinLengthTopBoundary or MaxLengthTopBoundary)
            {
                // A failed parse leaves 0, which the positive check then rejects.
                int.TryParse(topBoundary, out var topBoundaryValue);
                if (topBoundaryValue > 0) return;
            }

            var index = gametParserResult.RawMessage.CalculateIndex(groupString, topBoundary);

            gametParserResult.Errors.Add(new ErrorInfo(topBoundary, index, ErrorCode.GametIncorrectCloudinessTopBoundary));
        }

        private static void LowBoundaryRule(ParserResult gametParserResult,
            string groupString,
            CloudinessModel model)
        {
            var lowBoundary = model.LowBoundary;

            // The index is computed once because both failure paths report the same text.
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, lowBoundary);

            if (lowBoundary.Length is < MinLengthLowerBoundary or > MaxLengthLowerBoundary)
            {
                gametParserResult.Errors.Add(new ErrorInfo(lowBoundary, index,
                    ErrorCode.GametIncorrectCloudinessLowerBoundary));
                return;
            }

            // The base must parse and be a multiple of 10: "150" passes, while "155" and "15A" are
            // reported.
            if (int.TryParse(lowBoundary, out var lowBoundaryValue) &&
                lowBoundaryValue % 10 == 0)
            {
                return;
            }

            gametParserResult.Errors.Add(new ErrorInfo(lowBoundary, index,
                ErrorCode.GametIncorrectCloudinessLowerBoundary));
        }

        private static void LowBoundarySpecialRule(ParserResult gametParserResult,
            string groupString,
            CloudinessModel model)
        {
            var lowBoundaryString = model.LowBoundary;
            // A non-numeric base that LowBoundaryRule already
            // reported skips both checks below.
            if (!int.TryParse(lowBoundaryString, out var lowBoundaryValue)) return;

            var topBoundaryString = model.TopBoundary;
            if (!int.TryParse(topBoundaryString, out var topBoundaryValue)) return;

            // A base of exactly 300 passes, and 310 is reported.
            if (lowBoundaryValue > MaxLowerBoundary)
            {
                var index = gametParserResult.RawMessage.CalculateIndex(groupString, lowBoundaryString);
                gametParserResult.Errors.Add(new ErrorInfo(lowBoundaryString, index,
                    ErrorCode.GametCloudinessLowerMoreThan300));
            }

            // An equal base and top pass; base 250 with top 200 is reported on the joined text
            // "250/200".
            if (lowBoundaryValue > topBoundaryValue)
            {
                var st = lowBoundaryString + "/" + topBoundaryString;
                var index = gametParserResult.RawMessage.CalculateIndex(groupString, st);
                gametParserResult.Errors.Add(new ErrorInfo(st, index, ErrorCode.GametCloudinessLowerBoundaryMoreTop));
            }
        }

        private static void TopBoundaryFlRule(ParserResult gametParserResult,
            string groupString,
            CloudinessModel model)
        {
            var topBoundaryString = model.TopBoundary;
            if (!int.TryParse(topBoundaryString, out var topBoundaryValue)) return;
            // The cast assumes the result is a GametParserResult. An FL word that does not parse
            // skips the FL limits.
            if (int.TryParse(((GametParserResult) gametParserResult).HeaderThirdStringModel.FlValueWord,
                    out var flValue))
            {
                // FL 100 to 149 caps the top at 3000, and FL 150 and above caps it at 4500; below
                // FL 100 there is no cap. Example: FL 120 with top 3500 is reported, while FL 160
                // with top 3500 passes.
                if (flValue is >= 100 and < 150)
                {
                    if (topBoundaryValue > 3000)
                    {
                        var index = gametParserResult.RawMessage.CalculateIndex(groupString, topBoundaryString);
                        gametParserResult.Errors.Add(new ErrorInfo(topBoundaryString, index,
                            ErrorCode.GametIncorrectCloudinessTopBoundaryFlOver100));
                    }
                }
                else
                {
                    if (flValue >= 150 && topBoundaryValue > 4500)
                    {
                        var index = gametParserResult.RawMessage.CalculateIndex(groupString, topBoundaryString);
                        gametParserResult.Errors.Add(new ErrorInfo(topBoundaryString, index,
                            ErrorCode.GametIncorrectCloudinessTopBoundaryFlOver150));
                    }
                }
            }
        }
    }
}
