/*
 * Decodes the first header line, the one starting with FARA, into HeaderFirstStringModel and the
 * ICAO index, then checks it with the header rules. It has no identifier, time or location step,
 * so only the body and the rule apply. It is required and leads to SecondStringChunkDecoder.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Base;
using Gamet.Entities.Header;
using Gamet.Rules.Common.Header;

namespace Gamet.ChunkDecoders.Header
{
    public class FirstStringChunkDecoder : GametChunkDecoder
    {
        public FirstStringChunkDecoder() : base(
            ErrorCode.GametFirstStringNotFoundBody,
            ErrorCode.GametFirstStringNotFoundBody, true,
            new SecondStringChunkDecoder())
        {
            // Runs at Validate time, after SetValues, with the matched line as GroupMessage.
            Rules.Add(() => { HeaderFirstStringRules.AllRules(Result, GroupMessage); });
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
            // Without an identifier, one line found before the body is reported as unrecognised
            // instead.
            get { return false; }
        }

        protected override string GetIdRegexString()
        {
            // Every part of this pattern is optional, so the identifier step matches an empty
            // string and never stops this decoder.
            return @"((я?))";
        }

        protected override string GetBodyRegexString()
        {
            // Group 1 follows FARA, group 2 is the ICAO index, group 3 digits and group 4 an
            // optional last word; "FARAB1 C2 34 D5" gives "B1", "C2", "34" and "D5".
            return @"FARA(\w+) (\w+) (\d+) ?(\w+)? ?\r?\n?";
        }

        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            Result.HeaderFirstStringModel = new HeaderFirstStringModel(
                groups[1].Value,
                groups[3].Value,
                groups[4].Value
                );
            Result.IndexIcao = groups[2].Value;
            return this;
        }
    }
}
