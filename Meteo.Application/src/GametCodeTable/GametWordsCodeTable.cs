/*
 * Translates abbreviations such as HVY, SQL and NW into Russian wording through one fixed,
 * case-sensitive dictionary. For an unknown or null code, GetValueByString writes a trace warning
 * and returns an empty string, while TryGetValueByString returns null instead. Integer lookup
 * always throws, so callers pick whichever string method suits a miss.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Meteo.Application.GametCodeTable
{
    public class GametWordsCodeTable : WarepCodeTables.CodeTable<GametWordsCodeTable>
    {
        #region Implementation of ICodeTable

        /// <summary>
        /// Entries are added one by one, so a repeated key throws ArgumentException when the table
        /// is built; HVY and SEV map to the same word.
        /// </summary>
        private readonly Dictionary<string, string> _wordsDescription =
            new Dictionary<string, string>
            {
                {"ABV", "над" },
                {"AGL", "над уровнем земли" },
                {"AMSL", "над средним уровнем моря" },
                {"H", "антициклон" },
                {"HVY", "сильный" },
                {"L", "циклон" },
				{"LCA", "локально" },
                {"MON", "над горами" },
                {"SFC", "поверхность земли" },
                {"SQ", "шквал" },
                {"SQL", "линия шквала" },
                {"FBL", "слабый" },
                {"MOD", "умеренный" },
                {"SEV", "сильный" },
                {"N", "северном" },
                {"NE", "северо-восточном" },
                {"E", "восточном" },
                {"SE", "юго-восточном" },
                {"S", "южном" },
                {"SW", "юго-западном" },
                {"W", "западном" },
                {"NW", "северо-западном" },
                {"WKN", "ослабление" },
                {"NC", "интенсивность не меняется" },
                {"INTSF", "усиление" },
                {"COLD", "холодный" },
                {"FRONT", "фронт" },
            };

        public override string CodeTableName => "GametWords";

        public override string GetValueByInt(int code)
        {
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                // The indexer throws for a missing or null key; the catch turns both into a
                // warning and an empty string.
                return _wordsDescription[code];
            }
            catch (Exception)
            {
                Trace.TraceWarning("Invalid value for parameter \"Words code\". Value: {0}", code);
            }
            return string.Empty;
        }
        #endregion

        public string TryGetValueByString(string code)
        {
            // Linear scan with ordinal ==, so null simply finds nothing: "NE" gives
            // "северо-восточном", "NNE" gives null.
            var result = _wordsDescription.Where(x => x.Key == code).ToArray();
            if (!result.Any())
            {
                return null;
            }
            return result[0].Value;
        }

    }
}
