/*
 * Translates whole weather-system phrases, such as COLD FRONT LYING or TROUGH LINE, into Russian.
 * Each key is the entire multi-word phrase, so a lookup must pass it exactly, in upper case and
 * with the same single spacing. On a miss, GetValueByString traces a warning and returns an empty
 * string, and TryGetValueByString returns null. Keys exposes every phrase, and the integer lookup
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Meteo.Application.GametCodeTable
{
    public class PsysCodeTable : WarepCodeTables.CodeTable<PsysCodeTable>
    {
        #region Implementation of ICodeTable

        /// <summary>
        /// Several synonyms share a translation, e.g. "COLD FRONT LYING" and "COLD FRONT LIES".
        /// </summary>
        private readonly Dictionary<string, string> _wordsDescription =
            new Dictionary<string, string>
            {
                {"ARCTIC FRONT","арктический фронт"},
                {"CENTRAL PART","центральная часть"},
                {"COLD FRONT LINE","линия холодного фронта"},
                {"COLD FRONT ALONG LINE","линия холодного фронта"},
                {"COLD FRONT LYING","холодный фронт расположен"},
                {"WARM FRONT LYING","теплый фронт расположен"},
                {"COLD FRONT LIES","холодный фронт расположен"},
                {"WARM FRONT LIES","теплый фронт расположен"},
                {"COLD FRONT MOV THRU MT TO SEA","холодный фронт смещается через горы к морю"},
                {"WARM FRONT MOV THRU MT TO SEA","теплый фронт смещается через горы к морю"},
                {"COOL AND UNSTABLE AIRFLOW","холодный и неустойчивый воздушный поток"},
                {"DIFFUSED FRONT","размытый фронт"},
                {"DIFFUSED PRESS FIELD","размытое барическое поле"},
                {"FRONTAL PART OF L","передняя часть циклона"},
                {"FRONTAL PART OF H","передняя часть антициклона"},
                {"FRONTAL TS","фронтальные грозы"},
                {"IN FRONTAL AREA","в зоне фронта"},
                {"OCCLUSION","окклюзия"},
                {"OCCLUSION LYING","фронт окклюзии расположен"},
                {"OCCLUSION LIES","фронт окклюзии расположен"},
                {"OCCLUSION OF COLD FRONT","окклюзия по типу холодного фронта"},
                {"PERIPHERY OF RIDGE","периферия гребня"},
                {"POLAR FRONT","полярный фронт"},
                {"REAR PART OF L","тыловая часть циклона"},
                {"REAR PART OF H","тыловая часть антициклона"},
                {"RIDGE","гребень"},
                {"RIDGE OF H","гребень высокого давления"},
                {"RIDGE OF H PRESS COV ENTIRE AREA FROM E TO W","гребень высокого давления охватывает весь район с востока на запад"},
                {"SECONDARY COLD FRONT","вторичный холодный фронт"},
                {"STATIONARY FRONT","стационарный фронт"},
                {"TROPICAL FRONT","тропический фронт"},
                {"TROUGH LINE","ось ложбины"},
                {"TROUGH","ложбина"},
                {"UPPER LVL TROUGH LINE","ось высотной ложбины"},
                {"WARM FRONT","теплый фронт"},
                {"WARM SECT","теплый сектор"},
                {"WAVE COLD FRONT","холодный фронт волнами"},
            };

        public override string CodeTableName => "Psys";

        public override string GetValueByInt(int code)
        {
            // Phrases have no numeric codes; only the string lookups work.
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                // A phrase with extra or missing spaces, such as "COLD FRONT  LYING", is a missing
                // key: the indexer throws, the catch logs it and "" is returned.
                return _wordsDescription[code];
            }
            catch (Exception)
            {
                Trace.TraceWarning("Invalid value for parameter \"Psys code\". Value: {0}", code);
            }
            return string.Empty;
        }
        #endregion

        public string TryGetValueByString(string code)
        {
            // Same exact match but null on a miss: "TROUGH LINE" gives "ось ложбины", "TROUGH
            // LINES" gives null.
            var result = _wordsDescription.Where(x => x.Key == code).ToArray();
            if (!result.Any())
            {
                return null;
            }
            return result[0].Value;
        }

        /// <summary>
        /// Returns a new list on each read. Some phrases are prefixes of others, such as RIDGE and
        /// RIDGE OF H or TROUGH and TROUGH LINE, so text containing the longer phrase also contains
        /// the shorter one.
        /// </summary>
        public List<string> Keys => _wordsDescription.Select(x => x.Key).ToList();
    }
}
