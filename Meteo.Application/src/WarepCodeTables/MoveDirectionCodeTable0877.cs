/*
 * Converts a movement direction code into a 10-degree sector string, or into a calm or variable
 * phrase. Only the int overload works.
 */
using System;
using System.Diagnostics;

namespace Meteo.Application.WarepCodeTables
{
    public class MoveDirectionCodeTable0877 : CodeTable<MoveDirectionCodeTable0877>, ICodeTable
    {
        public override string CodeTableName => "0877";

        /// <summary>
        /// Each code covers a 10-degree sector. For example, 1 gives "5-14" and 36 gives "355-4".
        /// </summary>
        public override string GetValueByInt(int code)
        {
            if (code >= 1 && code <= 36)
            {
                var  up = ((code - 1) * 10) + 5;
                // The modulo handles wrap-around at north. For code 36, (360+4) % 360 gives 4. For
                // code 9, the result is 85-94.
                var down = ((code * 10) + 4) % 360;
                return string.Format("{0}-{1}", up, down);
            }
            else if (code == 0)
                return "Штиль";
            else if (code == 99)
                return "Переменное";

            // Any code other than 0–36 and 99 is logged and returns an empty string.
            Trace.TraceWarning("Invalid value for parameter \"Move direction\". Value: {0}", code);
            return string.Empty;
        }

        public override string GetValueByString(string code)
        {
            throw new NotImplementedException("Use GetValueByInt method");
        }

    }
}
