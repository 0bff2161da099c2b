/*
 * Maps a temperature sign code to "+" or "-". Only the int overload works.
 */
using System;
using System.Collections.Generic;

namespace Meteo.Application.WarepCodeTables
{
    public class TemperatureSignCodeTable3845 : CodeTable<TemperatureSignCodeTable3845>, ICodeTable
    {
        public override string CodeTableName => "3845";

        public override string GetValueByInt(int code)
        {
            // No try/catch here. Any code other than 0 or 1 throws KeyNotFoundException to the
            // caller.
            return _temperatureSignDescription[code];
        }

        public override string GetValueByString(string code)
        {
            throw new NotImplementedException("Use GetValueByInt method");
        }

        private readonly Dictionary<int, string> _temperatureSignDescription = new Dictionary<int, string>
        {
            { 0, "+" },
            { 1, "-" }
        };
    }
}
