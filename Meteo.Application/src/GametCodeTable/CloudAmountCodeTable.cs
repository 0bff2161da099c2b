/*
 * Looks up Russian descriptions for cloud-amount abbreviations such as FEW, BKN, ISOL or EMBD, by
 * string only. GetValueByString logs a trace warning and returns an empty string for an unknown
 * code. TryGetValueByString returns null instead, so callers can tell a miss from a real value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Meteo.Application.WarepCodeTables;

namespace Meteo.Application.GametCodeTable
{
    public class CloudAmountCodeTable : CodeTable<CloudAmountCodeTable>, ICodeTable
    {
        public override string CodeTableName => "CloudAmount";

        private readonly Dictionary<string, string> _sigwxDescription = new Dictionary<string, string>
        {
            {"FEW", "несколько"},
            {"SCT", "разбросанные"},
            {"BKN", "значительные"},
            {"OVC", "сплошные"},
            {"ISOL", "отдельные"},
            {"OCNL", "редкие"},
            {"FRQ", "частые"},
            {"OBSC", "скрыты"},
            {"EMBD", "в облачности"}
        };

        public override string GetValueByInt(int code)
        {
            // Codes here are letter abbreviations with no numeric form, so integer lookup always
            // throws.
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                // The dictionary indexer throws on an unknown key and also on a null key; the
                // catch turns both into a warning and an empty result. Keys are matched
                // case-sensitively, so "few" is not found.
                return _sigwxDescription[code];
            }
            catch (Exception)
            {
                Trace.TraceWarning("Invalid value for parameter \"Cloud amount code\". Value: {0}", code);
            }
            return String.Empty;
        }

        public string TryGetValueByString(string code)
        {
            // A linear scan with ordinal equality, so a null code simply matches nothing and
            // yields null rather than throwing.
            var result = _sigwxDescription.Where(x => x.Key == code).ToArray();
            if (result.Any() == false)
            {
                return null;
            }

            return result[0].Value;
        }
    }
}
