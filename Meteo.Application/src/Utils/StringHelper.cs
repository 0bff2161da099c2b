/*
 * Cuts a text into pieces, each starting at one of the given delimiters and running up to the next
 * delimiter found.
 */
using System.Collections.Generic;
using System.Linq;

namespace Meteo.Application.Utils
{
    internal class DelimiterDto
    {
        public string Delimiter { get; set; }
        public int Position { get; set; }
    }

    public static class StringHelper
    {
        /// <summary>
        /// Only the first case-insensitive occurrence of each delimiter is used. Positions are
        /// sorted, each piece runs to the next position, the last runs to the end, and text before
        /// the first delimiter is dropped. For example, "x AB 1 CD 2" with "CD" and "AB" gives "AB
        /// 1" and "CD 2". If no delimiter is found, the list is empty.
        /// </summary>
        public static List<string> SplitString(this string text, params string[] delimiters)
        {
            var dtos = new List<DelimiterDto>();
            var result = new List<string>();

            foreach (var delim in delimiters)
            {
                var pos = text.IndexOf(delim, System.StringComparison.InvariantCultureIgnoreCase);
                if (pos > -1)
                {
                    dtos.Add(new DelimiterDto { Delimiter = delim, Position = pos });
                }
            }

            dtos = dtos.OrderBy(x => x.Position).ToList();

            for (int i = 0; i < dtos.Count; i++)
            {
                string temp;
                if (i < dtos.Count - 1)
                    temp = text.Substring(dtos[i].Position, dtos[i + 1].Position - dtos[i].Position);
                else temp = text.Substring(dtos[i].Position);
                result.Add(temp);
            }

            // Two delimiters found at the same position produce a zero-length piece for the first
            // of them; trimming and the empty filter remove it.
            result = result.Select(x => x.Trim('\r', '\n', ' '))
                .Where(x => !string.IsNullOrEmpty(x))
                .ToList();
            return result;
        }
    }
}
