/*
 * Decodes each line of an optional "SFC VIS:" group into a VisibilitySurfaceEarthModel: a leading
 * period, the visibility value with optional LCA and M, a run of weather phenomena, and a location
 * from what is left. A line whose visibility cannot be read is reported as a bad body and adds no
 * model. Text between phenomena that matches none is reported, but decoding goes on. Recognised
 * lines are checked by the visibility rules before being added.
 */
using System.Text.RegularExpressions;
using Gamet.Base;
using Gamet.ChunkDecoders.Common;
using Gamet.Entities;
using Gamet.Rules.Secn_1;
using AbstractParser;
using Gamet.Utils;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;

namespace Gamet.ChunkDecoders.Secn1
{
    public class VisibilitySurfaceEarthChunkDecoder : MultilineGametChunkDecoder
    {
        public VisibilitySurfaceEarthChunkDecoder(IChunkDecoder<GametParserResult> nextChunk) :
            base(ErrorCode.GametVisibilitySurfaceEarthNotFoundBody, false, nextChunk)
        {
        }

        /// <summary>
        /// This form chains to SpecialWeatherPhenomenaChunkDecoder and passes an extra true to the
        /// base; the other form takes its next decoder from the caller.
        /// </summary>
        public VisibilitySurfaceEarthChunkDecoder() : base(ErrorCode.GametVisibilitySurfaceEarthNotFoundBody, false,
            new SpecialWeatherPhenomenaChunkDecoder(), true)
        { }

        protected override void ParseLine(string line, int itemIndex)
        {
            var model = new VisibilitySurfaceEarthModel();
            // The line's own period is stripped into the model first, so the visibility pattern
            // sees the value at the front.
            string messageWithoutTime = new TimeChunkDecoder(model).Parse(Result, line);
            string messageWithoutBody = RetrieveBody(messageWithoutTime, model);
            model.RawMessage = messageWithoutTime;
            // RetrieveBody returns its input unchanged only when the visibility pattern fails,
            // since any match cuts at least the value. Equal strings therefore mean an unreadable
            // line.
            if (messageWithoutTime.Equals(messageWithoutBody))
            {
                int index = Result.RawMessage.CalculateIndex(line, messageWithoutTime);
                Result.Errors.Add(new ErrorInfo(messageWithoutTime, index, ErrorCode.GametVisibilitySurfaceEarthBadBody));
                return;
            }

            VisibilitySurfaceEarthRules.AllRules(Result, GroupMessage, line, model, _isSecn1);
            Result.VisibilitySurfaceEarthModels.Add(model);
            new LocationChunkDecoder(model,line, GetIdRegexString()).Parse(Result, messageWithoutBody);
        }

        protected override string GetIdRegexString()
        {
            return "SFC VIS:";
        }

        private string RetrieveBody(string line, VisibilitySurfaceEarthModel model)
        {
            // Group 1 is the visibility part with its spaces, 3 the value, 4 an M unit and 5 the
            // rest; "5000 M BR HZ" gives "5000", "M" and "BR HZ".
            GroupCollection groups = new Regex(@"(^(LCA )?(\d+) (M\b)? ?)(.*) ?\r?\n?", RegexOptions.Compiled).Match(line).Groups;
            if (groups.Count == 1)
            {
                return line;
            }
            model.BodyBeforePhenomenon = groups[1].Value;
            model.Visibility = groups[3].Value;
            model.VisibilityQuantity = groups[4].Value;


            string remainLineString = groups[5].Value;
            // Each pass removes one phenomenon from the front, and a pass that changes nothing
            // ends the loop. Every change shortens the text, so the loop always ends; "BR HZ"
            // takes two passes and leaves an empty string.
            while (true)
            {
                var remainLineAfterRetrievePhenomenon = RetrieveWeatherPhenomenon(remainLineString, model);
                if (remainLineAfterRetrievePhenomenon.Equals(remainLineString))
                {
                    break;
                }
                remainLineString = remainLineAfterRetrievePhenomenon;

            }
            return remainLineString;
        }

        private string RetrieveWeatherPhenomenon(string remainLineString, VisibilitySurfaceEarthModel model)
        {
            // Group 1 is an intensity, 2 a descriptor, 3 one or more joined codes and 5 any
            // trailing letters.
            var weatherPhenomenonPattern = @"(FBL|HVY)? ?(TS|FZ|SH|BL|DR|MI|BC|PR)?((DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|VAL|FU|VA|PY|DU|PO|SQ|FC|DS|SS){1,})(\w*) ?";
            Match match = new Regex("^" + weatherPhenomenonPattern, RegexOptions.Compiled).Match(remainLineString);
            int offset = 0;
            // With no phenomenon at the front, the pattern is retried behind a lazy prefix ending
            // in a space, and that prefix is reported as a bad part; "XX BR" reports "XX " and
            // takes "BR".
            if (match.Value.Length == 0)
            {
                match = new Regex("(.+? )" + weatherPhenomenonPattern, RegexOptions.Compiled).Match(remainLineString);
                if (match.Value.Length == 0)
                {
                    return remainLineString;
                }
                var errorString = match.Groups[1].Value;
                int index = Result.RawMessage.CalculateIndex(remainLineString, errorString);
                Result.Errors.Add(new ErrorInfo(errorString, index, ErrorCode.GametVisibilitySurfaceEarthPartOfBadBody));
                // The prefix capture shifts every later group by one.
                offset = 1;
            }
            model.PhenomenonModels.Add(new PhenomenonModel(match.Groups[offset + 1].Value, match.Groups[offset + 2].Value, match.Groups[offset + 3].Value, match.Groups[offset + 5].Value));
            // The cut is by match length from the front, so the reported prefix is removed
            // together with the phenomenon.
            return remainLineString.Substring(match.Value.Length);
        }
    }
}
