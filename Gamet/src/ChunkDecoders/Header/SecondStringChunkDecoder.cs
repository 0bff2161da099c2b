/*
 * Decodes the second header line into HeaderSecondStringModel, turning its period into a range
 * with PeriodHelper, then checks the line with the header rules. Like the first header line, it
 * has no identifier, time or location step. It is required and leads to ThirdStringChunkDecoder.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using Gamet.Base;
using Gamet.Entities.Header;
using Gamet.Rules.Common.Header;
using Gamet.Utils;

namespace Gamet.ChunkDecoders.Header
{
    public class SecondStringChunkDecoder : GametChunkDecoder
    {
        public SecondStringChunkDecoder() : base(
            ErrorCode.GametSecondStringNotFoundBody,
            ErrorCode.GametSecondStringNotFoundBody,
            true, 
            new ThirdStringChunkDecoder())
        {
            // Runs in Validate, which a stop thrown from SetValues skips.
            Rules.Add(()=>{ HeaderSecondStringRules.AllRules(Result, GroupMessage); });
        }

        protected override IHaveLocation ModelWithLocation { get; }

        protected override IHaveTime ModelWithTime { get; }

        protected override IChunkDecoder<GametParserResult> TimeDecoder
        {
            get { return null; }
        }

        protected override IChunkDecoder<GametParserResult> LocationDecoder
        {
            get { return null; }
        }

        protected override bool HasId
        {
            get { return false; }
        }

        protected override string GetIdRegexString()
        {
            return @"((я?))";
        }

        protected override string GetBodyRegexString()
        {
            // Groups 1 and 2 are leading words (the second optional), group 3 an optional mark
            // from the listed set, group 4 a word, groups 5 and 6 the period bounds and group 7
            // the word before the dash. "P1 Q2 R3 010600/011200 S4-" gives "010600", "011200" and
            // "S4".
            return @"(\w+) (\w+)? ?(AMD|COR|AM|AD|MD|AMDD|CO|CORR|OR|CR|_+)? ?(\w+) (\d+)/(\d+) (\w+)- ?\r?\n?";
        }

        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            // The bounds are read in ddHHmm form, with the whole matched line passed alongside.
            var period = PeriodHelper.SetPeriodValues(Result, groups[0].Value, groups[5].Value, groups[6].Value, "ddHHmm");
            // An unreadable period is already reported; the line's other rules need it, so the
            // line ends here and the model stays without a range.
            if (period == null) throw new ParserStopException();
            // Reached only with a readable period. Otherwise no model is created, and Parse's
            // catch returns the text after this line without running the rules.
            Result.HeaderSecondStringModel = new HeaderSecondStringModel(
                groups[0].Value,
                groups[1].Value,
                groups[2].Value,
                groups[3].Value,
                groups[4].Value,
                groups[5].Value,
                groups[6].Value,
                period.From,
                period.To,
                groups[7].Value);
            return this;
        }
    }
}
