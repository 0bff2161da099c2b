/*
 * Maps place words such as RIVER, COT and VAL to Russian location wording. On a miss, string
 * lookup warns and returns "", and TryGetValueByString returns null. Keys lists every code, and
 * integer lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Meteo.Application.GametCodeTable
{
    public class PlaceCodeTable : WarepCodeTables.CodeTable<PlaceCodeTable>
    {
        #region Implementation of ICodeTable

        private readonly Dictionary<string, string> _sigwxDescription = new Dictionary<string, string>
        {
            #region Keys
            {"RIVER", "над рекой" },
            {"RIVERS", "над реками" },
            {"LAKES", "над озёрами" },
            {"SEA", "над морем" },
            {"COT", "вдоль побережья" },
            {"MON", "над горами" },
            {"VAL", "в долинах (в низинах)" },
            #endregion Keys
        };

        public override string CodeTableName => "Place";

        public override string GetValueByInt(int code)
        {
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                // A missing or null key throws here and falls through to the warning and the empty
                // result.
                return _sigwxDescription[code];
            }
            catch (Exception)
            {
                Trace.TraceWarning("Invalid value for parameter \"Sigwx code\". Value: {0}", code);
            }
            return string.Empty;
        }
        #endregion

        public string TryGetValueByString(string code)
        {
            // Exact, case-sensitive match: "RIVER" gives "над рекой", "river" gives null.
            var result = _sigwxDescription.Where(x => x.Key == code).ToArray();
            if (!result.Any())
            {
                return null;
            }
            return result[0].Value;
        }

        /// <summary>
        /// Builds a fresh list on each read, so callers may change it without touching the table.
        /// </summary>
        public List<string> Keys => _sigwxDescription.Select(x => x.Key).ToList();
    }
}
