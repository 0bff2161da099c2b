/*
 * Translates the six qualifiers WDSPR, ISOL, OCNL, FRQ, EMBD and OBSC into Russian adjectives. On
 * a miss, GetValueByString logs and returns "", and TryGetValueByString returns null. Integer
 * lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meteo.Application.GametCodeTable
{
    public class SigwxCriteriaCodeTable : WarepCodeTables.CodeTable<SigwxCriteriaCodeTable>
    {
        #region Implementation of ICodeTable

        private readonly Dictionary<string, string> _sigwxCriteriaDescription = new Dictionary<string, string>
        {
            #region Keys
            {"WDSPR", "обширные"},
            {"ISOL", "отдельные"},
            {"OCNL", "редкие"},
            {"FRQ", "частые"},
            {"EMBD", "в облачности"},
            {"OBSC", "скрытые"},
            #endregion Keys
        };

        public override string CodeTableName => "SigwxCriteria";

        public override string GetValueByInt(int code)
        {
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                // Missing or null keys throw inside the try; the catch logs the code and the
                // method returns an empty string.
                return _sigwxCriteriaDescription[code];
            }
            catch (Exception)
            {
                System.Diagnostics.Trace.TraceWarning("Invalid value for parameter \"Sigwx criteria code\". Value: {0}", code);
            }
            return string.Empty;
        }
        #endregion

        public string TryGetValueByString(string code)
        {
            // Scans with ordinal ==: "ISOL" gives "отдельные", while "isol" or null gives null
            // rather than an exception.
            var result = _sigwxCriteriaDescription.Where(x => x.Key == code).ToArray();
            if (!result.Any())
            {
                return null;
            }
            return result[0].Value;
        }

    }
}
