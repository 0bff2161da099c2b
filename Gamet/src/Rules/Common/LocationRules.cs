/*
 * Validates a parsed location against its group text and records each fault as an ErrorInfo on the
 * result. AllRules is the entry point. It ignores blank locations, checks for doubled location
 * words, then picks a path by shape. A location without both symbols is treated as free text, and
 * any AREA numbers in it are checked against the first city's allowed list. Otherwise the symbols,
 * their pairing and the numeric value are each checked, and no check stops the others.
 */
using AbstractParser;
using AbstractParser.Utils;
using AbstractParser.Extensions;
using Gamet.Entities;
using Gamet.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Gamet.Rules.Common
{
    public static class LocationRules
    {
        private static readonly ICollection<string> PossibleFirstSymbol = new List<string> { "N", "S", "W", "E" };
        private static readonly ICollection<string> PossibleSecondSymbol = new List<string> { "N", "W", "E" };
        /// <summary>
        /// Each entry is the first symbol followed by the second, so S OF N gives SN and is
        /// allowed, while N OF W gives NW and is rejected.
        /// </summary>
        private static readonly ICollection<string> PossibleCombinations = new List<string> { "NN", "SN", "WW", "WE", "EW", "EE" };
        /// <summary>
        /// After an N second symbol the value must be exactly two digits below 90, so 45 passes and
        /// 95 or 5 fail. Otherwise it must be three digits below 180, so 075 passes and 180 fails.
        /// </summary>
        private const int NLength = 2;
        private const int NMaxValue = 90;
        private const int WLength = 3;
        private const int WMaxValue = 180;

        public static void AllRules(GametParserResult gametParserResult, string groupString, LocationModel location)
        {
            // A location that is empty or holds only spaces and line breaks yields no errors at
            // all, not even from the repeat-word check.
            if (Regex.Replace(location.RawLocation, "( |\r|\n)", "", RegexOptions.Compiled).Length == 0)
            {
                return;
            }

            CheckRepeatLocationWords(gametParserResult, groupString);
            // With either symbol missing, the location is not in symbol OF symbol form, so only
            // the free-format and AREA checks apply.
            if (string.IsNullOrEmpty(location.FirstSymbol) || string.IsNullOrEmpty(location.SecondSymbol))
            {
                FreeFormatRule(gametParserResult, groupString, location);
                AreaNumberRule(gametParserResult, groupString, location);
                return;
            }
            CheckFirstSymbolRule(gametParserResult, groupString, location);
            CheckSecondSymbolRule(gametParserResult, groupString, location);
            CombinationRule(gametParserResult, groupString, location);
            ValueRule(gametParserResult, groupString, location);
        }

        private static void CheckFirstSymbolRule(ParserResult gametParserResult, string groupString, LocationModel location)
        {
            string value = location.FirstSymbol, errorText = value;
            if (PossibleFirstSymbol.Contains(value))
            {
                return;
            }

            gametParserResult.Errors.Add(new ErrorInfo(errorText, gametParserResult.RawMessage.CalculateLastIndex(groupString, errorText),
                ErrorCode.GametIncorrectFirstSymbol));
        }

        private static void CheckSecondSymbolRule(ParserResult gametParserResult, string groupString, LocationModel location)
        {
            string value = location.SecondSymbol, errorText = value;
            if (PossibleSecondSymbol.Contains(value))
            {
                return;
            }

            gametParserResult.Errors.Add(new ErrorInfo(errorText, gametParserResult.RawMessage.CalculateLastIndex(groupString, errorText),
                ErrorCode.GametIncorrectSecondSymbol));
        }

        /// <summary>
        /// For each known location word, reports every occurrence that directly follows the same
        /// word, so the tokens X X X give two errors.
        /// </summary>
        private static void CheckRepeatLocationWords(GametParserResult gametParserResult, string groupString)
        {
            foreach (var locationWord in GametParserUtils.PossibleWordsForLocationAsWord)
            {
                var words = groupString.Split(' ').ToList();
                int beVerifiedIndex = 0;
                foreach (var word in words)
                {
                    if (word != locationWord.Value)
                    {
                        continue;
                    }

                    // Searching from just past the previous match gives each duplicate token its
                    // own position, where a plain IndexOf would keep returning the first one.
                    var index = words.IndexOf(word, beVerifiedIndex);
                    beVerifiedIndex = index + 1;
                    // The first token has no predecessor, so index 0 is skipped before words[index
                    // - 1] is read.
                    if (index == 0 || words[index - 1] != word)
                    {
                        continue;
                    }

                    gametParserResult.Errors.Add(new ErrorInfo(word, gametParserResult.RawMessage.CalculateLastIndex(groupString, word),
                        ErrorCode.GametRepeatingWord));
                }
            }
        }

        private static void CombinationRule(ParserResult gametParserResult, string groupString, LocationModel location)
        {
            var firstSymbol = location.FirstSymbol;
            var secondSymbol = location.SecondSymbol;
            // The error text rebuilds the written form, such as N OF W, so that it can be found
            // within the group.
            var errorText = $"{firstSymbol} OF {secondSymbol}";

            if (PossibleCombinations.Contains(firstSymbol + secondSymbol))
            {
                return;
            }

            gametParserResult.Errors.Add(new ErrorInfo(errorText, gametParserResult.RawMessage.CalculateLastIndex(groupString, errorText),
                ErrorCode.GametIncorrectCombination));
        }

        private static void ValueRule(ParserResult gametParserResult, string groupString, LocationModel location)
        {
            var secondSymbol = location.SecondSymbol;

            var value = location.Value;
            var errorText = value ?? string.Empty;
            // A null value is reported with no position because there is no text to locate.
            if (value == null)
            {
                gametParserResult.Errors.Add(new ErrorInfo(errorText, Constants.WithoutIndex, ErrorCode.MissingLongitudeOrLatitudeValue));
                return;
            }

            // Only an N second symbol uses the two-digit check, and W, E or any invalid symbol
            // falls through to the three-digit check.
            if (secondSymbol.Equals("N"))
            {
                if (value.Length == NLength && int.Parse(value) < NMaxValue)
                {
                    return;
                }

                gametParserResult.Errors.Add(new ErrorInfo(errorText, gametParserResult.RawMessage.CalculateLastIndex(groupString, errorText),
                    ErrorCode.GametIncorrectN));
                return;
            }

            if (value.Length == WLength && int.Parse(value) < WMaxValue)
            {
                return;
            }

            var index = gametParserResult.RawMessage.CalculateLastIndex(groupString, errorText);
            gametParserResult.Errors.Add(new ErrorInfo(errorText, index, ErrorCode.GametIncorrectW));
        }

        private static void FreeFormatRule(ParserResult gametParserResult, string groupString, LocationModel location)
        {
            // rawValue keeps the whole trimmed location, so an error spans all of it rather than
            // just the first word.
            var fullRawValue = location.RawLocation.Trim();
            var rawValue = fullRawValue;
            foreach (var lineSymbol in GametParserUtils.PossibleWordsForLocationAsStartSymbol)
            {
                var index = fullRawValue.IndexOf(lineSymbol, System.StringComparison.Ordinal);
                var isValidValue = index != -1 && index == 0;
                if (isValidValue)
                {
                    return;
                }
            }

            // The location also passes if its first space-separated word is one of the known
            // location words.
            var firstWord = fullRawValue.Split(' ').FirstOrDefault() ?? "Empty";
            if (GametParserUtils.PossibleWordsForLocationAsWord.ContainsKey(firstWord))
            {
                return;
            }

            var wrongFormatIndex = gametParserResult.RawMessage.CalculateLastIndex(groupString, rawValue);
            gametParserResult.Errors.Add(new ErrorInfo(rawValue, wrongFormatIndex, ErrorCode.GametIncorrectFirstSymbol));
        }

        /// <summary>
        /// Checks each number after AREA against the allowed values for the header's first city. It
        /// runs only when a third header line was parsed, the location contains AREA and that city
        /// has an entry.
        /// </summary>
        private static void AreaNumberRule(GametParserResult gametParserResult, string groupString, LocationModel location)
        {
            if (gametParserResult.HeaderThirdStringModel == null)
            {
                return;
            }

            if (!location.RawLocation.Contains("AREA")) return;
            var fullRawValue = location.RawLocation.Trim();
            var areaIndex = fullRawValue.IndexOf("AREA", System.StringComparison.Ordinal);
            // Text before the first AREA is dropped, so X AREA 12,15 becomes AREA 12,15.
            fullRawValue = fullRawValue.Substring(areaIndex, fullRawValue.Length - areaIndex);

            var validValues = GametParserUtils.AvailableAreaNumberValues
                .FirstOrDefault(item =>
                    item.Key == gametParserResult.HeaderThirdStringModel.FirstCity);

            if (validValues.Key == null)
            {
                return;
            }

            // Maps each allowed number to the letters that may follow it, so 12 maps to an empty
            // string and 15AB maps to 15 with AB.
            var numToWords = new Dictionary<string, string>();

            foreach (var val in validValues.Value)
            {
                //12,15
                //12-15,17-19
                var test = Regex.Match(val, @"(\d+)(\D+)");
                var items = test.Groups;
                // A value with no trailing non-digits, such as 12, is stored as a key with no
                // allowed letters.
                if (!test.Success)
                {
                    numToWords.Add(val, string.Empty);
                }
                else
                {
                    var num = items[1].Value;
                    var wordInLocation = items[2].Value;
                    numToWords.Add(num, wordInLocation);
                }
            }

            // Only AREA with its trailing space is removed, and the rest is split at commas and
            // spaces into single items.
            var newAreaValue = fullRawValue.Replace("AREA ", string.Empty);
            var newAreaNumbers = newAreaValue.Split(',', ' ');
            foreach (var item in newAreaNumbers)
            {
                // A range such as 12-15 passes only if both ends are allowed numbers. If it fails,
                // it is reported without trying the other forms.
                var groups = Regex.Match(item, @"(\d+)-(\d+)").Groups;
                if (groups[0].Success)
                {
                    if (numToWords.ContainsKey(groups[1].Value) && numToWords.ContainsKey(groups[2].Value))
                    {
                        continue;
                    }
                }
                else
                {
                    // A number with letters, such as 15A, needs 15 to be allowed and each of its
                    // letters to appear in that number's allowed letters.
                    groups = Regex.Match(item, @"(\d+)(\D+)").Groups;
                    if (groups[0].Success)
                    {
                        var numberElement = numToWords.FirstOrDefault(el => el.Key == groups[1].Value);
                        if (numberElement.Key != null &&
                            groups[2].Value.All(element => numberElement.Value.Contains(element.ToString())))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        var usefulItem = numToWords.FirstOrDefault(el => el.Key == item);
                        if (usefulItem.Key != null)
                        {
                            continue;
                        }
                    }
                }

                // Each item that reaches here has failed the check for its form and is reported on
                // its own.
                var wrongFormatIndex = gametParserResult.RawMessage.CalculateLastIndex(groupString, item);
                gametParserResult.Errors.Add(new ErrorInfo(item, wrongFormatIndex, ErrorCode.GametHeaderThirdStringAreaNumbersIncorrect));
            }
        }
    }
}
