/*
 * Translates single weather codes, such as TS, FG or VA, into Russian. It offers only the
 * warning-and-empty-string string lookup, with no null-returning variant and no key list, and
 * integer lookup throws.
 */
using System;
using System.Collections.Generic;

namespace Meteo.Application.GametCodeTable
{
    public class SigwxCodeTable : WarepCodeTables.CodeTable<SigwxCodeTable>
    {
        #region Implementation of ICodeTable

        /// <summary>
        /// Holds only single codes, so a combined group such as TSRA is absent and yields "".
        /// Entries are added one by one, so a duplicated key throws at construction.
        /// </summary>
        private readonly Dictionary<string, string> _sigwxDescription = new Dictionary<string, string>
        {
            #region Keys
            {"BR", "дымка"},
            {"DS", "пыльная буря"},
            {"DU", "пыль"},
            {"DZ", "морось"},
            {"FC", "воронкообразное облако (торнадо, смерч)"},
            {"FG", "туман"},
            {"FU", "дым"},
            {"GR", "град"},
            {"GS", "мелкий град и/или снежная крупа"},
            {"IC", "ледяные кристаллы (алмазная пыль)"},
            {"HZ", "мгла"},
            {"PL", "ледяная крупа"},
            {"PO", "пыльные/песчаные вихри"},
            {"RA", "дожди"},
            {"SA", "песок"},
            {"SG", "снежные зёрна"},
            {"SQ", "шквалы"},
            {"SN", "снег"},
            {"SS", "песчаная буря"},
            {"TS", "грозы"},
            {"VA", "вулканический пепел"},
            #endregion Keys
        };

        public override string CodeTableName => "Sigwx";

        public override string GetValueByInt(int code)
        {
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                // Case-sensitive: "ts" and null both throw here, are logged and give "".
                return _sigwxDescription[code];
            }
            catch (Exception)
            {
                System.Diagnostics.Trace.TraceWarning("Invalid value for parameter \"Sigwx code\". Value: {0}", code);
            }
            return string.Empty;
        }
        #endregion

    }
}
