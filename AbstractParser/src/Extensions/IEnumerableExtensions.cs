using System.Collections.Generic;
using System.Linq;

namespace AbstractParser.Extensions
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Pairs each item with its position, starting at 0.
        /// </summary>
        public static IEnumerable<(T item, int index)> WithIndex<T>(this IEnumerable<T> source)
        {
            return source.Select((item, index) => (item, index));
        }
    }
}
