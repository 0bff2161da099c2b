/*
 * Maps a one-character cloud amount code to its Russian description. Only the string lookup is
 * supported; the int overload always throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Meteo.Application.WarepCodeTables
{
    public class CloudAmountCodeTable2700 : CodeTable<CloudAmountCodeTable2700>, ICodeTable
    {
        public override string CodeTableName => "2700";

        public override string GetValueByInt(int code)
        {
            // Callers must use the string overload, because the table includes the non-numeric key
            // "/".
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                return _cloudAmountDescription[code];
            }
            catch (Exception)
            {
                // Both an unknown key and a null code throw from the dictionary indexer and land
                // here. The method logs a trace warning and falls through to return an empty
                // string.
                Trace.TraceWarning("Invalid value for parameter \"Cloud amount code\". Value: {0}", code);
            }

            return string.Empty;
        }

        /// <summary>
        /// Keys are the digits "0"–"9" plus "/". For example, "3" gives "4".
        /// </summary>
        private readonly Dictionary<string, string> _cloudAmountDescription = new Dictionary<string, string>
        {
            { "0", "0 (облаков нет)" },
            { "1", "1 или менее (но не 0)" },
            { "2", "2–3" },
            { "3", "4" },
            { "4", "5" },
            { "5", "6" },
            { "6", "7-8" },
            { "7", "9 или более (но не 10, есть просветы)" },
            { "8", "10 (без просветов)" },
            { "9", "Определить невозможно (из-за метеоусловий)" },
            { "/", "Определить невозможно (по другим причинам)" }
        };
    }
}
