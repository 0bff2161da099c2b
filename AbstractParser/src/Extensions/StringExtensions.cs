using System;
using System.Collections.Generic;
using AbstractParser.Utils;

namespace AbstractParser.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Position of text inside the first occurrence of groupString in rawMessage, or
        /// Constants.WithoutIndex when either is not found.
        /// </summary>
        public static int CalculateIndex(this string rawMessage, string groupString, string text)
        {
            if (rawMessage == null || groupString == null || text == null)
            {
                return Constants.WithoutIndex;
            }
            var groupIndex = rawMessage.IndexOf(groupString, StringComparison.Ordinal);
            var textIndex = groupString.IndexOf(text, StringComparison.Ordinal);
            return groupIndex < 0 || textIndex < 0 ? Constants.WithoutIndex : groupIndex + textIndex;
        }

        /// <summary>
        /// As CalculateIndex, but from the end: the last occurrence of text inside the last
        /// occurrence of groupString.
        /// </summary>
        public static int CalculateLastIndex(this string rawMessage, string groupString, string text)
        {
            if (rawMessage == null || groupString == null || text == null)
            {
                return Constants.WithoutIndex;
            }
            var groupIndex = rawMessage.LastIndexOf(groupString, StringComparison.Ordinal);
            var textIndex = groupString.LastIndexOf(text, StringComparison.Ordinal);
            return groupIndex < 0 || textIndex < 0 ? Constants.WithoutIndex : groupIndex + textIndex;
        }

        public static string ReplaceFirst(this string text, string search, string replace)
        {
            var index = text.IndexOf(search, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index) + replace + text.Substring(index + search.Length);
        }

        /// <summary>
        /// Every start index of value, overlapping occurrences included.
        /// </summary>
        public static IEnumerable<int> AllIndexesOf(this string text, string value)
        {
            for (var index = text.IndexOf(value, StringComparison.Ordinal); index >= 0;
                 index = text.IndexOf(value, index + 1, StringComparison.Ordinal))
            {
                yield return index;
            }
        }

        /// <summary>
        /// Cuts the text into pieces of chunkLength characters; the last piece may be shorter.
        /// </summary>
        public static IEnumerable<string> Split(this string text, int chunkLength)
        {
            for (var i = 0; i < text.Length; i += chunkLength)
            {
                yield return text.Substring(i, Math.Min(chunkLength, text.Length - i));
            }
        }

        /// <summary>
        /// 0 when the text is not a number.
        /// </summary>
        public static int ToInt(this string text)
        {
            return int.TryParse(text, out var value) ? value : 0;
        }
    }
}
