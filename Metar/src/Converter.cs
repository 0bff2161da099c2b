/*
 * Replaces each Cyrillic character listed in a fixed table with its Latin string and copies every
 * other character unchanged, returning a new string.
 */
using System.Collections.Generic;
using System.Text;

namespace Metar
{
    public class Converter
    {
        /// <summary>
        /// Keys are single Cyrillic characters and values are one-letter Latin strings. The lookup
        /// is case-sensitive, so lower and upper case forms need separate entries.
        /// </summary>
        private static readonly Dictionary<char, string> ConvertedLetters =
            new Dictionary<char, string>
            {
                {'а', "a"},
                {'в', "v"},
                {'е', "e"},
                {'к', "k"},
                {'м', "m"},
                {'н', "h"},
                {'о', "o"},
                {'р', "p"},
                {'с', "c"},
                {'т', "t"},
                {'у', "y"},
                {'х', "x"},
                {'А', "A"},
                {'В', "B"},
                {'Е', "E"},
                {'К', "K"},
                {'Л', "L"},
                {'М', "M"},
                {'Н', "H"},
                {'О', "O"},
                {'Р', "P"},
                {'С', "C"},
                {'Т', "T"},
                {'У', "Y"},
                {'Х', "X"}
            };

        /// <summary>
        /// An empty source gives an empty string, and a null source throws when the loop starts.
        /// For example, "КМ1" becomes "KM1", because '1' has no entry.
        /// </summary>
        public static string ConvertToLatin(string source)
        {
            var result = new StringBuilder();
            foreach (var sym in source)
                try
                {
                    // A character with no entry makes the indexer throw KeyNotFoundException, and
                    // the catch below appends that character as it is.
                    result.Append(ConvertedLetters[sym]);
                }
                catch (KeyNotFoundException)
                {
                    result.Append(sym);
                }

            return result.ToString();
        }
    }
}
