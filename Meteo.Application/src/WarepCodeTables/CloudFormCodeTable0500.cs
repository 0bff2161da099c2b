/*
 * Looks up a one-character cloud form code and returns its Russian name. Only the string overload
 * works.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Meteo.Application.WarepCodeTables
{
    public class CloudFormCodeTable0500 : CodeTable<CloudFormCodeTable0500>, ICodeTable
    {
        public override string CodeTableName => "0500";

        public override string GetValueByInt(int code)
        {
            // The int path is unsupported because "/" is a valid code that has no integer form.
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string code)
        {
            try
            {
                return _cloudFormDescription[code];
            }
            catch (Exception)
            {
                // Unknown or null codes make the indexer throw. The method logs a warning here and
                // then returns an empty string instead of propagating the error.
                Trace.TraceWarning("Invalid value for parameter \"Cloud form code\". Value: {0}", code);
            }

            return string.Empty;
        }

        /// <summary>
        /// Contains ten digit keys plus "/". For example, "9" maps to "Кучево-дождевые".
        /// </summary>
        private readonly Dictionary<string, string> _cloudFormDescription = new Dictionary<string, string>
        {
            { "0", "Перистые" },
            { "1", "Перисто-кучевые" },
            { "2", "Перисто-слоистые" },
            { "3", "Высококучевые" },
            { "4", "Высокослоистые" },
            { "5", "Слоисто-дождевые" },
            { "6", "Слоисто-кучевые" },
            { "7", "Слоистые" },
            { "8", "Кучевые" },
            { "9", "Кучево-дождевые" },
            { "/", "Не определена (из-за недостаточной видимости)" }
        };
    }
}
