/*
 * Splits a warning's header line into type, number, communication centre, creation date and
 * optional correction mark, stores them together as one HeaderModel, registers HeaderRules to
 * check that group and hands the base a PointerChunkDecoder.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using WindShiftWarnings.Base;
using WindShiftWarnings.Entities;
using WindShiftWarnings.Rules;

namespace WindShiftWarnings.ChunkDecoders
{
    public class HeaderChunkDecoder : WindShiftWarningsDecoderBase
    {
        private const int TypeIndex = 3;
        private const int NumberIndex = 4;
        private const int CenterCommunicationIndex = 5;
        private const int DateCreationIndex = 6;
        private const int IdCorrectionIndex = 7;

        public HeaderChunkDecoder() : base(new PointerChunkDecoder(), true, ErrorCode.WindShiftWarningInvalidHeader)
        {
            Rules.Add(() => HeaderRules.AllRules(Result, GroupMessage));
        }

        protected override string GetBodyRegexString()
        {
            // Lazy Cyrillic type, digits, centre, date, then an optional correction mark.
            return @"([А-Я]+?)(\d+) (\w+) (\d+) ?(\w+)? ?\r?\n?";
        }

        protected override WindShiftWarningsDecoderBase SetValues(IList<Group> groups)
        {
            // Without a correction mark, group 7 does not match and its Value is an empty string,
            // so the model gets empty text rather than null.
            Result.HeaderModel = new HeaderModel(
                groups[TypeIndex].Value, 
                groups[NumberIndex].Value, 
                groups[CenterCommunicationIndex].Value, 
                groups[DateCreationIndex].Value, 
                groups[IdCorrectionIndex].Value);

            return this;
        }
    }
}
