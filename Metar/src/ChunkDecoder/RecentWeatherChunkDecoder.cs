/*
 * Decodes the first RE group into Result.RecentWeather as one WeatherPhenomenon with a descriptor
 * and up to three phenomena. If nothing matches, Result is left unchanged and no error is
 * recorded.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using Metar.ChunkDecoder.Abstract;
using Metar.Entity;

namespace Metar.ChunkDecoder
{
    public sealed class RecentWeatherChunkDecoder : MetarChunkDecoder
    {
        public override string GetRegex()
        {
            // Every part after RE is optional, so a bare RE also matches, giving an empty
            // descriptor and no phenomena.
            return
                "^([\\s\\S]*?)?( |\\n|\\r)RE((TS|FZ|SH|BL|DR|MI|BC|PR))?((DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS))?((DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS))?((DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS))?()?";
        }
        public override void Parse(string remainingMetar)
        {
            List<Group> groupTokens = Consume(remainingMetar);
            Rules.Clear();
            if (groupTokens.Count <= 1)
            {
                return;
            }
            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.MetarAdditionalInfoIncorrectFormat);
            
            WeatherPhenomenon weatherPhenomenon = new WeatherPhenomenon
            {
                Descriptor = groupTokens[3].Value
            };
            // Groups 5, 7 and 9 are the outer phenomenon groups, so RETSRA gives descriptor TS and
            // phenomena [RA].
            for (int i = 5; i <= 9; i += 2)
            {
                if (!string.IsNullOrEmpty(groupTokens[i].Value))
                {
                    weatherPhenomenon.Phenomena.Add(groupTokens[i].Value);
                }
            }
            Result.RecentWeather = weatherPhenomenon;
        }
    }
}
