/*
 * Validates one cloudiness group of section II of a GAMET message against its parsed
 * CloudinessSecn2Model. AllRules is the entry point: a NIL body skips all checks, and otherwise
 * eight checks run in a fixed order. Each check adds its own ErrorInfo to the shared result's
 * Errors list, so one group can collect several errors. Every error is placed with CalculateIndex,
 * using groupString and the offending text. The checks cover the amount and cloud-type codes, the
 * length and order of the lower and upper boundaries, an upper-boundary ceiling that depends on
 * the header's FL value, the M unit, the AMSL/AGL reference, and overlapping time periods between
 * cloudiness groups.
 */
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Entities;
using System.Collections.Generic;
using System.Linq;

namespace Gamet.Rules.SECN2
{
    public static class CloudinessSecn2Rules
    {
        /// <summary>
        /// A boundary is accepted only at 3 or 4 characters. A 2- or 5-character value gets a
        /// length error, while the digits themselves are checked elsewhere.
        /// </summary>
        private const int MinLengthTopBoundary = 3;
        private const int MaxLengthTopBoundary = 4;
        private const int MinLengthLowerBoundary = 3;
        private const int MaxLengthLowerBoundary = 4;
        private const string EmptyBody = "NIL";

        /// <summary>
        /// These are the cloud amount codes. The match is exact and case-sensitive.
        /// </summary>
        private static readonly ICollection<string> PossibleFirstModificatorValues = new List<string>
            { "FEW", "BKN", "OVC", "SCT" };

        /// <summary>
        /// These are the cloud genus abbreviations allowed in the second position, matched exactly.
        /// </summary>
        private static readonly ICollection<string> PossibleSecondModificatorValues = new List<string>
        { "ST", "SC", "CU", "AS", "AC", "NS" };

        public static void AllRules(GametParserResult gametParserResult, string groupString, CloudinessSecn2Model model)
        {
            // Only a body exactly equal to "NIL" skips the checks. string.Equals is ordinal and
            // case-sensitive, so "nil" or padded text still goes through every rule.
            if (model.Body.Equals(EmptyBody))
                return;
            FirstModificatorValueRule(gametParserResult, groupString, model);
            SecondModificatorValueRule(gametParserResult, groupString, model);
            TopBoundaryRule(gametParserResult, groupString, model);
            LowBoundaryRule(gametParserResult, groupString, model);
            TopBoundaryFlRule(gametParserResult, groupString, model);
            QuantityRule(gametParserResult, groupString, model);
            AmslOrAglRule(gametParserResult, groupString, model);
            TimeIntersectionRule(gametParserResult, groupString, model);
        }

        /// <summary>
        /// Reports the first modificator whenever it is not one of the four amount codes, including
        /// when it is empty. The error is placed at that value inside the group.
        /// </summary>
        private static void FirstModificatorValueRule(ParserResult gametParserResult, string groupString, 
            CloudinessSecn2Model model)
        {
            var value = model.FirstModificator;
            var isExists = PossibleFirstModificatorValues.Any(u => u.Equals(value));
            if (isExists)
                return;
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, value);
            gametParserResult.Errors.Add(new ErrorInfo(value, index, ErrorCode.GametIncorrectCloudinessFirstModificatorSecn2Value));
        }

        /// <summary>
        /// Works like the first-modificator check, but against the six cloud-type codes.
        /// </summary>
        private static void SecondModificatorValueRule(ParserResult gametParserResult, string groupString, 
            CloudinessSecn2Model model)
        {
            var value = model.SecondModificator;
            var isExists = PossibleSecondModificatorValues.Any(u => u.Equals(value));
            if (isExists)
                return;
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, value);
            gametParserResult.Errors.Add(new ErrorInfo(value, index, ErrorCode.GametIncorrectCloudinessSecondModificatorSecn2Value));
        }

        /// <summary>
        /// Only the length is tested here, so "ABC" passes this check. Whether the value is numeric
        /// is left to the other boundary checks.
        /// </summary>
        private static void TopBoundaryRule(ParserResult gametParserResult, string groupString, 
            CloudinessSecn2Model model)
        {
            var topBoundary = model.TopBoundary;
            if (topBoundary.Length is MinLengthTopBoundary or MaxLengthTopBoundary)
                return;
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, topBoundary);
            gametParserResult.Errors.Add(new ErrorInfo(topBoundary, index,
                ErrorCode.GametIncorrectCloudinessTopBoundary));
        }

        /// <summary>
        /// Если qw = 100...149, то вещественное значение должно быть не больше 3000FL.
        /// Если qw = 150 и выше, то значения не больше 4500
        /// </summary>
        private static void TopBoundaryFlRule(ParserResult gametParserResult, string groupString, 
            CloudinessSecn2Model model)
        {
            var topBoundary = model.TopBoundary;
            // A non-numeric upper boundary gets no ceiling check at all.
            var isCorrectParsed = int.TryParse(topBoundary, out var topBoundaryValue) ;
            if (!isCorrectParsed)
                return;
            var gametParser = (GametParserResult)gametParserResult;
            // The ceiling depends on the FL value from the third header line. If that value is not
            // an integer, nothing is checked.
            var isCorrectFlParsed = int.TryParse(gametParser.HeaderThirdStringModel.FlValueWord, out var flValueWord);
            if (isCorrectFlParsed)
            {
                // Examples: FL 120 with top 3500 gives the Over100 error; FL 160 with top 4000
                // passes; FL 160 with top 5000 gives the Over150 error; an FL below 100 is never
                // checked.
                if (flValueWord is >= 100 and < 150)
                {
                    if (topBoundaryValue > 3000)
                    {
                        var index = gametParserResult.RawMessage.CalculateIndex(groupString, topBoundary);
                        gametParserResult.Errors.Add(new ErrorInfo(topBoundary, index,
                            ErrorCode.GametIncorrectCloudinessTopBoundaryFlOver100));
                    }
                }
                else if (flValueWord >= 150 && topBoundaryValue > 4500)
                {
                    var index = gametParserResult.RawMessage.CalculateIndex(groupString, topBoundary);
                    gametParserResult.Errors.Add(new ErrorInfo(topBoundary, index,
                        ErrorCode.GametIncorrectCloudinessTopBoundaryFlOver150));
                }
            }
        }

        /// <summary>
        /// The length check and the order check are independent, so one group can get both errors.
        /// </summary>
        private static void LowBoundaryRule(ParserResult gametParserResult, string groupString, 
            CloudinessSecn2Model model)
        {
            var lowerBoundary = model.LowBoundary;
            var topBoundary = model.TopBoundary;
            if (lowerBoundary.Length < MinLengthLowerBoundary || 
                lowerBoundary.Length > MaxLengthLowerBoundary)
            {
                var index = gametParserResult.RawMessage.CalculateIndex(groupString, lowerBoundary);
                gametParserResult.Errors.Add(new ErrorInfo(lowerBoundary, index, 
                    ErrorCode.GametIncorrectCloudinessLowerBoundary));
            }
            // The order check runs only when both boundaries parse as integers. For example, lower
            // 0300 and top 0200 compare as 300 > 200, and the error reports the combined text
            // "0300/0200".
            var isCorrectParsed = int.TryParse(topBoundary, out var topValue);
            if (isCorrectParsed && int.TryParse(lowerBoundary, out var lowerValue) && lowerValue > topValue)
            {
                var topWithSlash = $"{lowerBoundary}/{topBoundary}";
                var index = gametParserResult.RawMessage.CalculateIndex(groupString, topWithSlash);
                gametParserResult.Errors.Add(new ErrorInfo(topWithSlash, index, 
                    ErrorCode.GametCloudinessLowerBoundaryMoreTop));
            }
        }

        
        /// <summary>
        /// The quantity field must be exactly "M". When it is missing, the error points at the
        /// whole group and the method returns, so the missing case never also gets the
        /// GametIncorrectM error.
        /// </summary>
        private static void QuantityRule(ParserResult gametParserResult, string groupString, CloudinessSecn2Model model)
        {
            var quantity = model.M;
            if (string.IsNullOrEmpty(quantity))
            {
                var indexQuantity = gametParserResult.RawMessage.CalculateIndex(groupString, groupString);
                gametParserResult.Errors.Add(new ErrorInfo(groupString, indexQuantity, 
                    ErrorCode.GametCloudinessMissingM));
                return;
            }
            if (quantity.Equals("M"))
                return;
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, quantity);
            gametParserResult.Errors.Add(new ErrorInfo(quantity, index, 
                ErrorCode.GametIncorrectM));
        }
        /// <summary>
        /// Only the exact upper-case words AMSL or AGL are accepted. Anything else, including an
        /// empty value, is reported at that text.
        /// </summary>
        private static void AmslOrAglRule(ParserResult gametParserResult, string groupString, CloudinessSecn2Model model)
        {
            var amslOrAgl = model.AglOrAmsl;
            if (amslOrAgl.Equals("AMSL") || amslOrAgl.Equals("AGL"))
                return;
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, amslOrAgl);
            gametParserResult.Errors.Add(new ErrorInfo(amslOrAgl, index, 
                ErrorCode.GametIncorrectAmslOrAgl));
        }

        /// <summary>
        /// Пересечения по времени, если такая сущность есть
        /// </summary>
        private static void TimeIntersectionRule(GametParserResult gametParserResult, string groupString, 
            CloudinessSecn2Model model)
        {
            if (gametParserResult.CloudinessSecn2Models == null || !gametParserResult.CloudinessSecn2Models.Any())
                return;
            var entitiesWithValuesList = gametParserResult.CloudinessSecn2Models.Select(x =>
            {
                var isCorrectFromParsed = int.TryParse(x.Time.Range.From, out var fromIntValue);
                var isCorrectToParsed = int.TryParse(x.Time.Range.To, out var toIntValue);
                return isCorrectFromParsed && isCorrectToParsed
                    ? new {x.Time.FullRangeWithSlash, FromInt = fromIntValue, ToInt = toIntValue}
                    : null;
            });
            // A single range that fails to parse anywhere in the list cancels the whole check,
            // rather than just leaving that model out.
            if (entitiesWithValuesList.Where(x => x == null).Any())
                return;
            var fromForCheck = int.Parse(model.Time.Range.From);
            var toForCheck = int.Parse(model.Time.Range.To);
            var existsIntersectionModel = entitiesWithValuesList
                .FirstOrDefault(m => m.FromInt <= fromForCheck && fromForCheck < m.ToInt);
            if (existsIntersectionModel != null)
            {
                var indexCloud =
                    gametParserResult.RawMessage.CalculateIndex(groupString, existsIntersectionModel.FullRangeWithSlash);
                gametParserResult.Errors.Add(new ErrorInfo(existsIntersectionModel.FullRangeWithSlash, 
                    indexCloud, ErrorCode.GametCloudinessPeriodIntersection));
            }
        }
    }
}
