/*
 * Provides string helpers that transliterate between Latin and Cyrillic letters using two parallel
 * lookup arrays, plus a digit check. The static constructor fills the arrays once through Init. A
 * letter in one array maps to the letter stored at the same index in the other.
 */
using System.Linq;
using System.Text;

namespace Meteo.Application.Utils
{
    public static class StringExtensions
    {
        /// <summary>
        /// Slots that Init does not set stay '\0', and both conversion methods treat '\0' as "no
        /// mapping".
        /// </summary>
        public static char[] LAT = new char[32];
        public static char[] RUS = new char[32];
        public static char[] NUM = new char[32];

        static StringExtensions()
        {
            Init();
        }

        /// <summary>
        /// Each letter assignment writes the same index into LAT and RUS, so every Latin letter
        /// here has exactly one Cyrillic partner. For example, the slot holding 'A' also holds 'А',
        /// and the slot holding 'C' holds 'Ц'. Calling Init again rewrites identical values.
        /// </summary>
        public static void Init()
        {
            LAT[3] = 'A';
            LAT[25] = 'B';
            LAT[14] = 'C';
            LAT[9] = 'D';
            LAT[1] = 'E';
            LAT[13] = 'F';
            LAT[26] = 'G';
            LAT[20] = 'H';
            LAT[6] = 'I';
            LAT[11] = 'J';
            LAT[15] = 'K';
            LAT[18] = 'L';
            LAT[28] = 'M';
            LAT[12] = 'N';
            LAT[24] = 'O';
            LAT[22] = 'P';
            LAT[23] = 'Q';
            LAT[10] = 'R';
            LAT[5] = 'S';
            LAT[16] = 'T';
            LAT[7] = 'U';
            LAT[30] = 'V';
            LAT[19] = 'W';
            LAT[29] = 'X';
            LAT[21] = 'Y';
            LAT[17] = 'Z';
            RUS[3] = 'А';
            RUS[25] = 'Б';
            RUS[14] = 'Ц';
            RUS[9] = 'Д';
            RUS[1] = 'Е';
            RUS[13] = 'Ф';
            RUS[26] = 'Г';
            RUS[20] = 'Х';
            RUS[6] = 'И';
            RUS[11] = 'Й';
            RUS[15] = 'К';
            RUS[18] = 'Л';
            RUS[28] = 'М';
            RUS[12] = 'Н';
            RUS[24] = 'О';
            RUS[22] = 'П';
            RUS[23] = 'Я';
            RUS[10] = 'Р';
            RUS[5] = 'С';
            RUS[16] = 'Т';
            RUS[7] = 'У';
            RUS[30] = 'Ж';
            RUS[19] = 'В';
            RUS[29] = 'Ь';
            RUS[21] = 'Ы';
            RUS[17] = 'З';
            NUM[3] = '-';
            NUM[25] = '?';
            NUM[14] = ':';
            NUM[9] = '*';
            NUM[1] = '3';
            NUM[13] = 'Э';
            NUM[26] = 'Ш';
            NUM[20] = 'Щ';
            NUM[6] = '8';
            NUM[11] = 'Ю';
            NUM[15] = '(';
            NUM[18] = ')';
            NUM[28] = '.';
            NUM[12] = ',';
            NUM[24] = '9';
            NUM[22] = '0';
            NUM[23] = '1';
            NUM[10] = '4';
            NUM[5] = '\'';
            NUM[16] = '5';
            NUM[7] = '7';
            NUM[30] = '=';
            NUM[19] = '2';
            NUM[29] = '/';
            NUM[21] = '6';
            NUM[17] = '+';
        }

        /// <summary>
        /// For each character, finds the index where LAT holds it and takes RUS at that index, so
        /// "CD" becomes "ЦД". Characters with no Latin slot, such as digits, spaces and Cyrillic
        /// letters, pass through unchanged, because FirstOrDefault yields '\0' and the original
        /// symbol is appended. Each character scans all 32 slots.
        /// </summary>
        public static string LatToRus(this string text)
        {
            var result = new StringBuilder();
            foreach (var symbol in text)
            {
                result.Append(RUS.Where((t, j) => symbol == LAT[j]).FirstOrDefault() is var temp && temp != '\0' ? temp : symbol);
            }
            return result.ToString();
        }

        /// <summary>
        /// Works in the reverse direction with an explicit loop that stops at the first match, so
        /// "ЦД" becomes "CD". A Cyrillic letter with no slot in RUS, such as 'Ш', is appended
        /// unchanged.
        /// </summary>
        public static string RusToLat(this string text)
        {
            var result = new StringBuilder();
            foreach (var symbol in text)
            {
                char temp = '\0';
                for (int j = 0; j < RUS.Length; j++)
                {
                    if (symbol == RUS[j])
                    {
                        temp = LAT[j];
                        break;
                    }
                }

                result.Append(temp != '\0' ? temp : symbol);
            }
            return result.ToString();
        }

        /// <summary>
        /// Only ASCII '0' to '9' count, so other Unicode digits give false. An empty string also
        /// gives false, rather than the true that All returns for an empty sequence.
        /// </summary>
        public static bool IsDigitsOnly(this string str)
        {
            return str != ""
                   && str.All(c => c >= '0' && c <= '9');
        }
    }
}
