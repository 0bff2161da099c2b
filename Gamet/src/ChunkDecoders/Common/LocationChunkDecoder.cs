/*
 * Parses an optional location at the start of a text into the location model of a given entity,
 * runs the location rules, and returns the text after it. The location is either "word OF text
 * number" or, failing that, whatever is left of the line.
 */
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Base;
using Gamet.Entities;
using Gamet.Rules.Common;

namespace Gamet.ChunkDecoders.Common
{
    public class LocationChunkDecoder : IChunkDecoder<GametParserResult>
    {
        private readonly string _groupString;
        private readonly string _groupName;
        private IHaveLocation ModelWithLocation { get; }

        /// <summary>
        /// groupString is handed to the location rules; groupName is stored on the model.
        /// </summary>
        public LocationChunkDecoder(IHaveLocation locationModel,string groupString, string groupName = null)
        {
            ModelWithLocation = locationModel;
            _groupString = groupString;
            _groupName = groupName;
        }

        /// <summary>
        /// Neither is assigned, so they keep their defaults of null and false.
        /// </summary>
        public IChunkDecoder<GametParserResult> NextChunk { get; }
        public bool IsRequired { get; }

        protected virtual string GetLocationRegexString()
        {
            // Group 1 is the whole location. Groups 3 to 5 split the OF form: "N OF N5000" gives
            // "N", "N" and "5000". Group 6 holds any other text; since it can be empty, a match is
            // found for any input.
            return @"^ ?(((\w+) OF (\D+)(\d+))|(.*)) ?\r?\n?";
        }


        public string Parse(GametParserResult gametParserResult, string message)
        {
            Regex regex = new Regex(GetLocationRegexString(), RegexOptions.Compiled);
            GroupCollection groups = regex.Match(message).Groups;

            if (groups.Count == 1)
            {
                return message;
            }

            LocationModel model = ModelWithLocation.Location;
            model.RawLocation = groups[1].Value;
            model.FirstSymbol = groups[3].Value;
            model.SecondSymbol = groups[4].Value;
            model.Value = groups[5].Value;
            model.AreaWithRemainString = groups[6].Value;
            model.GroupName = _groupName;
            LocationRules.AllRules(gametParserResult, _groupString, ModelWithLocation.Location);
            // Only the leading match is removed, because ^ anchors at the start of the text; "N OF
            // N5000\nNEXT" returns "NEXT".
            return regex.Replace(message, string.Empty);
        }
    }
}
