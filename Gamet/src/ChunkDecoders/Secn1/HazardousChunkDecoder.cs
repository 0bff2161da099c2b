/*
 * Finds the first "HAZARDOUS WX NIL" and stores that phrase in HazardousModel.Body. It then
 * returns the message with everything through the end of that line removed; when the phrase is
 * absent, Replace returns the message unchanged.
 */
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;

namespace Gamet.ChunkDecoders.Secn1
{
    public class HazardousChunkDecoder : IChunkDecoder<GametParserResult>
    {
        private const string HazardousRegexPattern = @"(HAZARDOUS WX NIL)";

        public HazardousChunkDecoder()
        {
            NextChunk = new SurfaceWindChunkDecoder();
            IsRequired = false;
        }

        /// <summary>
        /// The lazy prefix lets any text, line breaks included, come before the phrase, and the
        /// last group requires a line break after it.
        /// </summary>
        private static string GetBodyRegexString() => @"^((.|\n)*?)(HAZARDOUS WX NIL)(.*\r?\n)";

        public string Parse(GametParserResult parserResult, string message)
        {
            var r = new Regex(GetBodyRegexString(), RegexOptions.Compiled);
            var match = r.Match(message);
            var groups = match.Groups;

            if (groups.Count == 1)
                return message;
            parserResult.HazardousModel.Body = groups[3].Value;
            return r.Replace(message, string.Empty);
        }


        public IChunkDecoder<GametParserResult> NextChunk { get;}

        public bool IsRequired { get; }
    }
}
