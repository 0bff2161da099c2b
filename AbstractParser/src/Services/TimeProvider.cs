/*
 * A replaceable clock: CurrentDateTime calls the installed function, which is UTC now until
 * SetProvider replaces it or ResetToDefaultProvider restores it.
 */
using System;

namespace AbstractParser.Services
{
    public static class TimeProvider
    {
        public static void SetProvider(Func<DateTime> provider) {
            _provider = provider;
        }

        public static void ResetToDefaultProvider() {
            _provider = DefaultProvider;
        }

        public static DateTime? CurrentDateTime => _provider?.Invoke();

        private static readonly Func<DateTime> DefaultProvider = () => DateTime.UtcNow;
        /// <summary>
        /// This field is declared after DefaultProvider, so static initialisation in textual order
        /// gives it the default rather than null.
        /// </summary>
        private static Func<DateTime> _provider = DefaultProvider;
    }
}
