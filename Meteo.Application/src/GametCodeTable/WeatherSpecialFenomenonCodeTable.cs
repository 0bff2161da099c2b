/*
 * Translates weather descriptor codes such as TS, SH, FZ and BL into Russian. On a miss, string
 * lookup warns and returns "", and TryGetValueByString returns null. Integer lookup throws.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Meteo.Application.GametCodeTable
{
    public class WeatherSpecialFenomenonCodeTable : WarepCodeTables.CodeTable<WeatherSpecialFenomenonCodeTable>
    {
        #region Implementation of ICodeTable
        /// <summary>
        /// BC, PR and VC all map to "обрывки", so a translation cannot be traced back to a single
        /// code.
        /// </summary>
        private readonly Dictionary<string, string> _sigwxDescription =
            new Dictionary<string, string>
            {
                {"TS","гроза"},
                {"SH","ливневые"},
                {"FZ", "замерзающие"},
                {"BL","метель"},
                {"DR","позёмок"},
                {"MI","тонкий"},
                {"BC","обрывки"},
                {"PR","обрывки"},
                {"VC","обрывки"},
            };

        public override string CodeTableName => "WeatherSpecialFenomenon";

        public override string GetValueByInt(int code)
        {
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                // A missing or null key throws, is logged and gives "".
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
            // "MI" gives "тонкий"; "RA" is not a key here and gives null.
            var result = _sigwxDescription.Where(x => x.Key == code).ToArray();
            if (!result.Any())
            {
                return null;
            }
            return result[0].Value;
        }
    }
}
