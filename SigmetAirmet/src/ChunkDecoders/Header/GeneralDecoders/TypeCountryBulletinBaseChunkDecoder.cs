/*
 * Shared decoder for the header's type, country and bulletin group. Subclasses supply the pattern,
 * and this class stores the three captures and queues the header rules. It then hands on to
 * LocationOfMsgSourceChunkDecoder.
 */
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.Header.GeneralDecoders;
using SigmetAirmet.Extensions;
using SigmetAirmet.ParserResult;
using SigmetAirmet.Rules;
using static AbstractParser.ErrorCode;

namespace SigmetAirmet.ChunkDecoders.Header.GeneralDecoders
{
    public class TypeCountryBulletinBaseChunkDecoder : SigmetAirmetChunkDecoder
    {
        private const int IndexOfFullWord = 0;
        /// <summary>
        /// These indices assume the subclass pattern ^((.|\n)*?)(type)(country)(bulletin), in which
        /// groups 1 and 2 belong to the prefix.
        /// </summary>
        private const int IndexOfType = 3;
        private const int IndexOfCountry = 4;
        private const int IndexOfBulletin = 5;

        public TypeCountryBulletinBaseChunkDecoder() : base(true, SigmetAirmetTypeCountryBulletinNotFound, new LocationOfMsgSourceChunkDecoder()) { }

        protected override string GetBodyRegexString()
        {
            return null;
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            var decodedInfo = Result.DecodedInfo;

            decodedInfo.SetProperty(nameof(decodedInfo.HeaderType), Groups[IndexOfType].Value);
            decodedInfo.SetProperty(nameof(decodedInfo.HeaderLocationOfMsg), Groups[IndexOfCountry].Value);
            decodedInfo.SetProperty(nameof(decodedInfo.HeaderBulletinNumber), Groups[IndexOfBulletin].Value);

            var groupString = Groups[IndexOfFullWord].Value;
            // The full match is copied into a local first, so the lambda captures this match's
            // text and not the Groups property.
            Rules.Add(() => TypeCountryBulletinRules.AllTypeCountryBulletinRules(Result, groupString));

            return this;
        }
    }
}
