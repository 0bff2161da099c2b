/*
 * Decodes the lines of an optional "SIGWX:" group, each an optional period followed by one
 * phenomenon, into SpecialWeatherPhenomenaModel entries, and leads to MountainClosureChunkDecoder.
 * For a recognised line, the model is added to the result and its period is checked by the period
 * rule. The text after the phenomenon then goes to a LocationChunkDecoder, with the line as group
 * text and the identifier as group name. An unrecognised first line adds no model and no error of
 * its own.
 */
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using Gamet.Base;
using Gamet.Entities;
using Gamet.Rules.Secn_1;
using Gamet.ChunkDecoders.Common;

namespace Gamet.ChunkDecoders.Secn1
{
    public class SpecialWeatherPhenomenaChunkDecoder : MultilineGametChunkDecoder
    {
        public SpecialWeatherPhenomenaChunkDecoder()
            : base(ErrorCode.GametSpecialWeatherPhenomenalNotFoundBody, false, new MountainClosureChunkDecoder())
        {
        }

        /// <summary>
        /// The first line adds its model inside ParseFirstLine; a later line adds the model
        /// ParseLine returns, or is reported as bad content when no phenomenon matched (null).
        /// </summary>
        protected override void ParseLine(string line, int itemIndex)
        {
            if (itemIndex == 0)
            {
                ParseFirstLine(line);
            }
            else
            {
                SpecialWeatherPhenomenaModel model;
                string remainLine = ParseLine(line, out model);
                if (model == null)
                {
                    Result.Errors.Add(new ErrorInfo(line, Result.RawMessage.CalculateIndex(line, line), ErrorCode.GametSpecialWeatherPhenomenalBadBody));
                    return;
                }
                Result.SpecialWeatherPhenomenaModel.Add(model);
                new LocationChunkDecoder(model,line, GetIdRegexString()).Parse(Result, remainLine);
            }

            // The format rule runs for every line but an unrecognised later one, reported above.
            SpecialWeatherPhenomenaRules.CorrectFormatRule(Result, line);
        }

        protected override string GetIdRegexString()
        {
            return "SIGWX:";
        }

        private void ParseFirstLine(string line)
        {
            // The TSGR forms come before the TS forms because alternatives are tried left to
            // right, so "ISOL TSGR" is not cut short to "ISOL TS". Groups 2 and 3 are the period
            // bounds and group 4 the phenomenon.
            Match match = new Regex(@"^((\d+)/(\d+) )?((ISOL TSGR)|(OCNL TSGR)|(FRQ TSGR)|(OBSC TSGR)|(EMBD TSGR)|(SQL TSGR)|(ISOL TS)|(OCNL TS)|(FRQ TS)|(OBSC TS)|(EMBD TS)|(HVY DS)|(HVY SS)|(SQL TS)|(VA))",
                RegexOptions.Compiled).Match(line);
            GroupCollection groups = match.Groups;
            // A failed match has only group 0, so a count of one means no phenomenon was found.
            if (groups.Count == 1)
            {
                // Returns with no model and no error; the caller still runs the format rule on the
                // line.
                return;
            }
            var model = new SpecialWeatherPhenomenaModel {Time = {Range = {From = groups[2].Value, To = groups[3].Value}}, Body = groups[4].Value};
            Result.SpecialWeatherPhenomenaModel.Add(model);
            SpecialWeatherPhenomenaRules.PeriodRule(Result, line, model);
            // "06/09 FRQ TS N OF N5000" gives From "06", To "09" and Body "FRQ TS", and leaves " N
            // OF N5000" for the location step.
            string remainLineString = line.Substring(match.Value.Length);
            new LocationChunkDecoder(model, line, GetIdRegexString()).Parse(Result, remainLineString);
        }

        private string ParseLine(string line, out SpecialWeatherPhenomenaModel model)
        {
            // Same pattern as ParseFirstLine, so a change to the phenomena list has to be made in
            // both.
            Match match = new Regex(@"^((\d+)/(\d+) )?((ISOL TSGR)|(OCNL TSGR)|(FRQ TSGR)|(OBSC TSGR)|(EMBD TSGR)|(SQL TSGR)|(ISOL TS)|(OCNL TS)|(FRQ TS)|(OBSC TS)|(EMBD TS)|(HVY DS)|(HVY SS)|(SQL TS)|(VA))",
                RegexOptions.Compiled).Match(line);
            GroupCollection groups = match.Groups;
            if (groups.Count == 1)
            {
                model = null;
                return line;
            }
            // Unlike ParseFirstLine, this does not add the model; the caller adds it after its
            // null check.
            model = new SpecialWeatherPhenomenaModel {Time = {Range = {From = groups[2].Value, To = groups[3].Value}}, Body = groups[4].Value};
            SpecialWeatherPhenomenaRules.PeriodRule(Result, line, model);
            return line.Substring(match.Value.Length);
        }
    }
}
