/*
 * Reads prevailing visibility, a run of digits such as 9999, or CAVOK into Result.Visibility and
 * Result.Cavok. A missing group, or one found after a change keyword, is handled as absent: the
 * text is kept and, unless Type is Expected, a not-found error is left pending. Otherwise the
 * visibility rules are queued.
 */
using System.Linq;
using AbstractParser;
using Taf.ChunkDecoder.Base;
using Taf.Entity;
using Taf.Rules;
using Taf.Utils;
using static AbstractParser.ErrorCode;

namespace Taf.ChunkDecoder
{
    public sealed class VisibilityChunkDecoder : TafChunkDecoder
    {
        /// <summary>
        /// Group 3 is "CAVOK" or the digits with their trailing separator; group 4 holds the digits
        /// alone and group 5 that separator.
        /// </summary>
        private const int IndexOfVisibility = 3;
        private const int IndexOfActualVisibility = 4;
        private const int IndexOfStartSeparator = 2;
        private const int IndexOfEndSeparator = 5;

        private const string CavokRegexPattern = "CAVOK";
        private const string VisibilityRegexPattern = @"(\d{1,8})";

        protected override string GetRegex()
        {
            // Digits must be followed by a separator, so digits that start a longer group such as
            // 1812/1918 are not read as visibility.
            return @"^([\s\S]*?)?( |\n|\r)(" + CavokRegexPattern + "|" + VisibilityRegexPattern +
                   @"( |\n|\r|\r\n| +\n| +\r\n))";
        }

        public override void Parse(string remainingTaf)
        {
            var found = Consume(remainingTaf);

            if (found.Count <= 1)
            {
                if (Type != InfoType.Expected)
                {
                    Result.LastErrorInfo = Result.LastErrorInfo ?? new LastErrorInfo(VisibilityNotFound, true);
                }

                return;
            }

            if (Constants.TafExpectedValues.Any(str => found[1].Value.Contains(str)))
            {
                Result.RemainingTaf = remainingTaf;

                if (Type != InfoType.Expected)
                {
                    Result.LastErrorInfo = Result.LastErrorInfo ?? new LastErrorInfo(VisibilityNotFound, true);
                }

                return;
            }

            // The trailing separator was consumed with the digits and is put back, because the
            // next pattern needs a leading separator; for CAVOK group 5 is empty.
            Result.RemainingTaf = found[IndexOfEndSeparator].Value + Result.RemainingTaf;
            CheckRemainMsgBeforeGroup(found, TafVisibilityInvalidFormat, remainingTaf);

            // The rule is queued before the CAVOK branch returns, so it runs for both forms. The
            // separator is kept before the group, as the rules search " dddd".
            Rules.Add(() => VisibilityRules.AllVisibilityRules(Result, found[IndexOfStartSeparator].Value + found[IndexOfVisibility].Value));

            // A Visibility object is created even for CAVOK, leaving ActualVisibility unset.
            Result.Visibility = new Visibility();
            var localVisibility = Result.Visibility;

            switch (found[IndexOfVisibility].Value)
            {
                case CavokRegexPattern:
                    Result.Cavok = true;
                    return;

                default:
                    localVisibility.ActualVisibility = found[IndexOfActualVisibility].Value;
                    Result.Cavok = false;
                    return;
            }
        }
    }
}
