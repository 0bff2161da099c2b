/*
 * Parses the required third header line, which has no id. The base matches the body pattern and
 * SetValues fills the header model, then the header rules run in Validate. No time or location is
 * read, and the section one heading decoder comes next.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Base;
using Gamet.ChunkDecoders.Secn1;
using Gamet.Entities.Header;
using Gamet.Rules.Common.Header;

namespace Gamet.ChunkDecoders.Header
{
    /// <summary>
    /// Reads the third header line naming the FIR and the level limit after "BLW FL".
    /// </summary>
    public class ThirdStringChunkDecoder : GametChunkDecoder
    {
        /// <summary>
        /// Both error codes are the same, so a missing line and a bad body report alike.
        /// </summary>
        public ThirdStringChunkDecoder() : base(
            ErrorCode.GametThirdStringNotFoundBody,
            ErrorCode.GametThirdStringNotFoundBody,
            true,
            new SecondChunkDecoder()
            )
        {
            Rules.Add(()=>{ HeaderThirdStringRules.AllRules(Result, GroupMessage); });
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
            // Group 3 is the separator after FIR and is not stored. Group 4 is the whole area
            // text, split into an optional non-digit prefix (group 5) and the rest (group 6).
            return @"(\w+) (\w+) FIR(/| )((\D+ )?(.+)) BLW FL(\w+) ?\r?\n?";
        }

        /// <summary>
        /// When group 5 (non-digit prefix) is present it is trimmed and used; otherwise the whole
        /// area text in group 6 is used.
        /// </summary>
        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            // For "FIR/NORTH 2 BLW FL100", group 5 is "NORTH ", which is trimmed to "NORTH". Group
            // 6 is "2" and group 7 is "100".
            Result.HeaderThirdStringModel = new HeaderThirdStringModel(
                groups[0].Value,
                groups[1].Value,
                groups[2].Value,
                groups[4].Value,
                groups[5].Value.Length > 0 ? groups[5].Value.Trim() : groups[6].Value,
                groups[6].Value,
                groups[7].Value
                );

            return this;
        }
    }
}
