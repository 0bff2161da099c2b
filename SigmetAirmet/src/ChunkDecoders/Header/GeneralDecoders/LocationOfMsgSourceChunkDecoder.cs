/*
 * Finds the issuing-office code RUKR after any leading text and a space or line break, stores it
 * as IndexLocationOfMsgSource, and passes on to DateTimeChunkDecoder.
 */
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.Entity;
using SigmetAirmet.Extensions;
using SigmetAirmet.ParserResult;
using System;
using static AbstractParser.ErrorCode;

namespace SigmetAirmet.ChunkDecoders.Header.GeneralDecoders
{
    public class LocationOfMsgSourceChunkDecoder : SigmetAirmetChunkDecoder
    {
        private const int IndexOfLocationOfMsgSourceValue = 4;
        public LocationOfMsgSourceChunkDecoder() : base(true, SigmetAirmetLocationOfMsgNotFound, new DateTimeChunkDecoder()) { }

        protected override string GetBodyRegexString()
        {
            // The issuing office must be exactly RUKR; any other code gives no match and error
            // SigmetAirmetLocationOfMsgNotFound.
            return $@"^((.|\n)*?)( |\n|\r)(RUKR)";
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            // Group 4 is (RUKR); groups 1 to 3 are the lazy prefix, its inner character and the
            // separator.
            Result.DecodedInfo.SetProperty(nameof(Result.DecodedInfo.IndexLocationOfMsgSource), Groups[IndexOfLocationOfMsgSourceValue].Value.Trim());

            return this;
        }
    }
}
