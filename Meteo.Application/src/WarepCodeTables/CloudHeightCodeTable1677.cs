/*
 * Turns an integer cloud height code into text, mostly a height figure. The value comes either
 * from a formula or from a fixed table, depending on the code range. Only the int overload is
 * supported.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Meteo.Application.WarepCodeTables
{
    public class CloudHeightCodeTable1677 : CodeTable<CloudHeightCodeTable1677>, ICodeTable
    {
        public override string CodeTableName => "1677";

        public override string GetValueByInt(int code)
        {
            try
            {
                // Code 0 reads its "Менее 30" table entry below.
                if (code > 0 && code <= 50)
                    return (code * 30).ToString();
                // Codes 51–55 all share the single "Не используется" entry stored under key 51.
                if (code >= 51 && code < 56)
                    return _cloudHeightDescription[51];
                // Steps of 300 starting from code 56. For example, 56 gives (56−50)×300 = 1800 and
                // 80 gives 9000.
                if (code >= 56 && code <= 80)
                    return ((code - 50) * 300).ToString();
                // The remaining keys are looked up directly. Any code below 0 or above 99 skips
                // every branch and returns an empty string without logging a warning.
                if (code == 0 || code >= 81 && code <= 99)
                    return _cloudHeightDescription[code];
            }
            catch (Exception)
            {
                Trace.TraceWarning("Invalid value for parameter \"Cloud height code\". Value: {0}", code);
            }

            return string.Empty;
        }

        public override string GetValueByString(string code)
        {
            throw new NotImplementedException("Use GetValueByInt method");
        }

        /// <summary>
        /// Holds only the keys that the range checks above send to it: 0, 51 and 81–99.
        /// </summary>
        private readonly Dictionary<int, string> _cloudHeightDescription = new Dictionary<int, string>
        {
            { 0, "Менее 30" },
            { 51, "Не используется" },
            { 81, "10500" },
            { 82, "12000" },
            { 83, "13500" },
            { 84, "15000" },
            { 85, "16500" },
            { 86, "18000" },
            { 87, "19500" },
            { 88, "21000" },
            { 89, "Более 21000" },
            { 90, "Менее 50" },
            { 91, "50-100" },
            { 92, "100-200" },
            { 93, "200-300" },
            { 94, "300-600" },
            { 95, "600-1000" },
            { 96, "1000-1500" },
            { 97, "1500-2000" },
            { 98, "2000-2500" },
            { 99, "2500 и выше или облаков нет" },
        };
    }
}
