/*
 * Translates present-weather codes into Russian. It covers single codes, combined groups such as
 * TSRA or SHSN, and descriptors such as MI, BC and FZ. Each group is looked up as one whole key
 * and is never split into parts. On a miss, GetValueByString warns and returns "",
 * TryGetValueByString returns null, and integer lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meteo.Application.GametCodeTable
{
    public class SigwxFullCodeTable : WarepCodeTables.CodeTable<SigwxFullCodeTable>
    {
        #region Implementation of ICodeTable
        /// <summary>
        /// Intensity prefixes are not keys: "+TSRA" and "-RA" miss, while "TSRA" gives "гроза с
        /// дождём". Unlisted combinations such as SHPL also miss, even though SH and PL each exist.
        /// A repeated key throws while the table is built.
        /// </summary>
        private readonly Dictionary<string, string> _sigwxDescription =
            new Dictionary<string, string>
            {
                {"DZ","морось"},
                {"RA","дожди"},
                {"SN","снег"},
                {"SG","снежные зёрна"},
                {"IC","ледяные кристаллы"},
                {"PL","ледяная крупа"},
                {"GR","град"},
                {"GS","мелкий град / снежная крупа"},
                {"TS","гроза"},
                {"TSRA","гроза с дождём"},
                {"TSSN","гроза со снегом"},
                {"TSGS","гроза с мелким градом"},
                {"TSGR","гроза с градом"},
                {"SH","ливни"},
                {"SHRA","ливневые дожди"},
                {"SHSN","ливневый снег"},
                {"SHGR","ливневый град"},
                {"SHGS","ливневый мелкий град"},
                {"FZDZ","замерзающая морось"},
                {"FZRA","замерзающие дожди"},
                {"FZFG","замерзающий туман"},
                {"BR","дымка"},
                {"FG","туман"},
                {"FU","дым"},
                {"VA","вулканический пепел"},
                {"DU","пыль обложная"},
                {"SA","песок"},
                {"HZ","мгла"},
                {"BLSN","низовая снежная метель"},
                {"BLSA","низовая песчаная метель"},
                {"BLDU","низовая пыльная метель"},
                {"PO","пыльные/песчаные вихри"},
                {"SQ","шквалы"},
                {"FC","воронкообразное облако (торнадо, смерч)"},
                {"SS","песчаная буря"},
                {"DS","пыльная буря"},
                {"MI","тонкий"},
                {"PR","частичный"},
                {"BC","клочья"},
                {"DR","позёмок"},
                {"BL","низовая"},
                {"FZ","замерщающие"},
            };
        
        public override string CodeTableName => "SigwxFull";

        public override string GetValueByInt(int code)
        {
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                // The indexer throws for an unknown or null key; the catch logs the code and
                // control falls to the empty-string return.
                return _sigwxDescription[code];
            }
            catch (Exception)
            {
                System.Diagnostics.Trace.TraceWarning("Invalid value for parameter \"Sigwx code\". Value: {0}", code);
            }
            return string.Empty;
        }
        #endregion

        public string TryGetValueByString(string code)
        {
            // Uses the same exact keys, scanned with ordinal ==, but returns null on a miss
            // instead of logging.
            var result = _sigwxDescription.Where(x => x.Key == code).ToArray();
            if (!result.Any())
            {
                return null;
            }
            return result[0].Value;
        }

    }

}
