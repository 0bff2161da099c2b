/*
 * Looks up Russian names for cloud-type abbreviations (AC, AS, CB, CU, NS, SC, ST, TCU), by string
 * only. GetValueByString warns through Trace and returns an empty string on a miss.
 * TryGetValueByString returns null on a miss.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Meteo.Application.WarepCodeTables;

namespace Meteo.Application.GametCodeTable
{
    public class CloudTypeCodeTable : CodeTable<CloudTypeCodeTable>, ICodeTable
    {
        public override string CodeTableName => "CloudType";

        private readonly Dictionary<string, string> _sigwxDescription = new Dictionary<string, string>
        {
            {"AC", "высококучевые"},
            {"AS", "высокослоистые"},
            {"CB", "кучево-дождевые"},
            {"CU", "кучевые"},
            {"NS", "слоисто-дождевые"},
            {"SC", "слоисто-кучевые"},
            {"ST", "слоистые"},
            {"TCU", "мощные кучевые облака"}
        };

        public override string GetValueByInt(int code)
        {
            // Cloud types are keyed by letters only, so numeric lookup is not supported and always
            // throws.
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                // Any lookup failure, whether an unknown key or a null key, is caught below. Keys
                // are case-sensitive, so "cb" is not found.
                return _sigwxDescription[code];
            }
            catch (Exception)
            {
                Trace.TraceWarning("Invalid value for parameter \"Cloud type code\". Value: {0}", code);
            }
            return String.Empty;
        }
        public string TryGetValueByString(string code)
        {
            // Scanning with == tolerates a null code, which finds no entry and returns null.
            var result = _sigwxDescription.Where(x => x.Key == code).ToArray();
            if (result.Any() == false)
            {
                return null;
            }

            return result[0].Value;
        }
    }
}
