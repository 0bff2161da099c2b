/*
 * Validates the runway visual range groups of a METAR. AllVisualRangeRules stores the result in
 * static fields and first checks the list as a whole: at most four groups, with no runway given
 * twice. It then runs format, value and range checks on each group in turn. The first failure
 * throws ParserStopException. Here AddError locates the text within a given group string, usually
 * that group's FullRunwayGroup, so the error points at the offending group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using Metar.Entity;

namespace Metar.Rules
{
    public static class RunwayVisualRangeChunkDecoderRules
    {
        private static MetarParserResult _parserResult;

        private static List<RunwayVisualRange> _visualRanges;

        private static string _groupString = string.Empty;

        public static void AllVisualRangeRules(MetarParserResult parserResult, string groupString)
        {
            // With no groups nothing is checked, and the static fields keep their previous values.
            if (parserResult.RunwaysVisualRange.Count == 0) return;
            _parserResult = parserResult;
            _groupString = groupString;
            _visualRanges = parserResult.RunwaysVisualRange;

            CheckCountOfGroups();
            CheckDuplicate();

            foreach (var visualRange in _visualRanges)
            {
                // Format checks run first, so a runway or value of the wrong length is reported as
                // a format error before the numeric checks convert it.
                CheckRunwayFormat(visualRange);
                CheckLocationRunwayFormat(visualRange);
                CheckVisualRangeFormat(visualRange);
                CheckPastTendencyFormat(visualRange);

                // Runs before CheckLimit and CheckMultiplicity, which both skip values carrying an
                // M or P mark, so this is the only numeric test for those values.
                CheckValueWithSymbol(visualRange);

                CheckLimit(visualRange);
                CheckMultiplicity(visualRange);
                CheckRunwayValue(visualRange);
            }
        }

        private static void CheckCountOfGroups()
        {
            // Five groups or more is an error, reported on the last group in the list.
            if (_visualRanges.Count <= 4) return;
            AddError(_visualRanges.LastOrDefault()
                .FullRunwayGroup, ErrorCode.RunWayVisibilityExtraAmount, _groupString);
        }

        private static void CheckDuplicate()
        {
            // Groups are matched by Runway alone. When a runway occurs more than once, the last
            // group with it is reported, with the text "R" plus the runway.
            foreach (var visualRange in _visualRanges)
            {
                var duplicates = _visualRanges.Count(e => e.Runway == visualRange.Runway);
                if (duplicates <= 1) continue;
                var el = _visualRanges.LastOrDefault(e => e.Runway == visualRange.Runway);
                if (el != null)
                    AddError("R" + el.Runway, ErrorCode.RunWayVisibilityDuplicate, el.FullRunwayGroup);
            }
        }

        private static void CheckRunwayFormat(RunwayVisualRange visualRange)
        {
            // The runway number must be exactly two characters; its numeric range is checked
            // later, in CheckRunwayValue.
            if (visualRange.Runway.Length == 2) return;
            AddError(visualRange.Runway, ErrorCode.RunWayVisibilityIncorrectFormat, visualRange.FullRunwayGroup);
        }

        private static void CheckVisualRangeFormat(RunwayVisualRange visualRange)
        {
            if (visualRange.VisualRange.Length == 4) return;
            AddError(visualRange.VisualRange, ErrorCode.RunWayVisibilityIncorrectFormat, visualRange.FullRunwayGroup);
        }

        private static void CheckLocationRunwayFormat(RunwayVisualRange visualRange)
        {
            // The runway side may be L, C, R or blank, and whitespace counts as blank.
            if (visualRange.LocationRunway != "L"
                && visualRange.LocationRunway != "C"
                && visualRange.LocationRunway != "R" && visualRange.LocationRunway.Trim() != string.Empty)
                AddError(visualRange.LocationRunway, ErrorCode.RunWayVisibilityIncorrectFormat, visualRange.FullRunwayGroup);
        }

        private static void CheckPastTendencyFormat(RunwayVisualRange visualRange)
        {
            // The tendency may be U, D, N or blank, and whitespace counts as blank.
            if (visualRange.PastTendency != "U" && visualRange.PastTendency != "D" &&
                visualRange.PastTendency != "N" && visualRange.PastTendency.Trim() != string.Empty)
                AddError(visualRange.PastTendency, ErrorCode.RunWayVisibilityIncorrectFormat, visualRange.FullRunwayGroup);
        }

        /// <summary>
        /// Without M or P, the value must be a multiple of 25 below 400, of 50 from 400 to 799, and
        /// of 100 from 800 up. For example 375 and 450 pass, while 425 fails (remainder 25 by 50)
        /// and 1150 fails (remainder 50 by 100).
        /// </summary>
        private static void CheckMultiplicity(RunwayVisualRange visualRange)
        {
            var visualRangeAsInt = Convert.ToInt32(visualRange.VisualRange);

            if (visualRange.VisualRangeLimitDescriptor != string.Empty) return;

            if (visualRangeAsInt < 400 && visualRangeAsInt % 25 != 0)
                AddError(visualRange.VisualRange, ErrorCode.RunWayVisibilityIncorrectMultiplicity, visualRange.FullRunwayGroup);

            if (visualRangeAsInt >= 400 && visualRangeAsInt < 800
                && visualRangeAsInt % 50 != 0)
                AddError(visualRange.VisualRange, ErrorCode.RunWayVisibilityIncorrectMultiplicity, visualRange.FullRunwayGroup);

            if (visualRangeAsInt >= 800 && visualRangeAsInt % 100 != 0)
                AddError(visualRange.VisualRange, ErrorCode.RunWayVisibilityIncorrectMultiplicity, visualRange.FullRunwayGroup);
        }

        /// <summary>
        /// Values from 50 to 2000 inclusive pass, and values outside that range pass only with an M
        /// or P mark. "0030" fails here, while "M0030" passes here but has already failed
        /// CheckValueWithSymbol.
        /// </summary>
        private static void CheckLimit(RunwayVisualRange visualRange)
        {
            var visualRangeAsInt = Convert.ToInt32(visualRange.VisualRange);

            if (visualRangeAsInt >= 50 && visualRangeAsInt <= 2000) return;
            if (visualRange.VisualRangeLimitDescriptor != string.Empty) return;
            AddError(visualRange.VisualRange, ErrorCode.RunWayVisibilityIncorrectLimit, visualRange.FullRunwayGroup);
        }

        private static void CheckRunwayValue(RunwayVisualRange visualRange)
        {
            // Runway numbers must run from 01 to 36.
            if (visualRange.Runway.ToInt() > 36
                || visualRange.Runway.ToInt() < 1)
                AddError(visualRange.Runway, ErrorCode.RunWayVisibilityIncorrectRunwayValue, visualRange.FullRunwayGroup);
        }

        /// <summary>
        /// M is valid only with 0050 and P only with 2000, so "P1500" fails.
        /// </summary>
        private static void CheckValueWithSymbol(RunwayVisualRange visualRange)
        {
            var visualRangeAsInt = Convert.ToInt32(visualRange.VisualRange);
            switch (visualRange.VisualRangeLimitDescriptor)
            {
                case "M":
                    {
                        if (visualRangeAsInt != 50)
                            AddError(visualRange.VisualRange, ErrorCode.RunWayVisibilityIncorrectValueWithM, visualRange.FullRunwayGroup);
                        break;
                    }
                case "P":
                    {
                        if (visualRangeAsInt != 2000)
                            AddError(visualRange.VisualRange, ErrorCode.RunWayVisibilityIncorrectValueWithP, visualRange.FullRunwayGroup);
                        break;
                    }
            }
        }

        private static void AddError(string text, ErrorCode code, string groupString)
        {
            var index = _parserResult.RawMessage.CalculateIndex(groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
