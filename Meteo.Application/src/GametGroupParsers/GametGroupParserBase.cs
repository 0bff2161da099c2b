/*
 * Provides the shared steps used by parsers that turn coded forecast lines into line objects of
 * type T and then into Russian text. The subclasses shown follow the same order in Parse. They
 * record every word of a line with SetAllWords, remove a leading time range with ParseDate, remove
 * an LCA marker with ParseCommonElements, and finish with ParsePlace. Each helper that recognises
 * a token records it through AddToParsedWords, and Validate later reports the words that no helper
 * claimed. The static ToString helpers append the time, place and degree parts that subclasses use
 * in ConvertToText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meteo.Application.GametCodeTable;
using Meteo.Application.GametLines;
using Meteo.Application.WarepCodeTables;

namespace Meteo.Application.GametGroupParsers
{
    public abstract class GametGroupParserBase<T> : IGametGroupParser where T : GametLine
    {
        /// <summary>
        /// The Parse methods shown clear this flag first and set it only after every line is
        /// parsed, so it stays false if parsing throws partway through.
        /// </summary>
        public virtual bool ParseSuccess { get; set; }

        /// <summary>
        /// Исходный текст.
        /// </summary>
        public virtual string OriginalText { get; set; }

        /// <summary>
        /// Список строк.
        /// </summary>
        public virtual List<T> Lines { get; set; }

        /// <summary>
        /// Replaces OriginalText and Lines. It must run before Validate or ConvertToText, because
        /// both of them read Lines.
        /// </summary>
        public abstract void Parse(string text);

        public abstract string ConvertToText();

        /// <summary>
        /// Returns the unrecognised words of all lines in line order. An empty list means every
        /// word was claimed by some parsing step.
        /// </summary>
        public virtual List<string> Validate()
        {
            var errors = new List<string>();
            foreach (var line in Lines)
            {
                errors.AddRange(Validate(line));
            }

            return errors;
        }

        protected void SetAllWords(string text, GametLine line)
        {
            // Splits on spaces only, so tabs stay inside words. This list is the reference that
            // Validate checks against.
            line.AllWords = text.Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        protected void AddToParsedWords(string text, GametLine line)
        {
            // A text of several words, such as an area description, is split here so that each
            // piece can match a separate entry of AllWords.
            var words = text.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            line.ParsedWords.AddRange(words);
        }

        /// <summary>
        /// Comparison is exact and case-sensitive. A word that occurs twice and is never parsed is
        /// reported twice. If either list is null, the line reports nothing instead of failing.
        /// </summary>
        protected List<string> Validate(GametLine line)
        {
            var result = new List<string>();

            if (line.AllWords == null || line.ParsedWords == null)
            {
                return result;
            }

            foreach (var word in line.AllWords)
            {
                if (
                    line.ParsedWords.All(x => x != word))
                {
                    result.Add(word);
                }
            }

            return result;
        }

        /// <summary>
        /// Метод для парсинга даты.
        /// </summary>
        /// <param name="text">Текст строки.</param>
        /// <param name="line">Сгенерированная в зависимости от типа сводка.</param>
        protected string ParseDate(string text, GametLine line)
        {
            string date = null;

            var words = text.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0)
            {
                date = words[0];
            }
            // Only a first word of exactly five characters can be a time range. Otherwise the text
            // comes back unchanged and nothing is recorded.
            if (string.IsNullOrEmpty(date) || date.Length != 5)
            {
                return text;
            }

            var splitterIndex = date.IndexOf("/", StringComparison.InvariantCultureIgnoreCase);
            // With "06/09 LCA ...", HourFrom becomes "06", HourTo becomes "09", and the method
            // returns "LCA ...". A five-character word without a slash leaves the text untouched
            // but is still recorded below.
            if (splitterIndex > -1 && date.Length == 5)
            {
                var date2 = date;
                // Skips the date and the single space after it. This relies on the subclasses
                // having trimmed the line, so that the date starts at index 0.
                text = text.Substring(date.Length + 1);
                line.HourFrom = date2.Substring(0, splitterIndex);
                line.HourTo = date2.Substring((splitterIndex + 1));
            }

            AddToParsedWords(date, line);
            return text;
        }

        protected string ParseCommonElements(string text, GametLine line)
        {
            // The check ignores case, but the IsLocal test below does not, so a lowercase marker
            // is stripped while IsLocal stays false.
            if (text.Trim().StartsWith("LCA", System.StringComparison.InvariantCultureIgnoreCase))
            {
                line.IsLocal = text.Trim().StartsWith("LCA");
                var findInde = text.IndexOf("LCA", StringComparison.InvariantCultureIgnoreCase);
                // The recorded word runs from the marker to the next space, or to the end of the
                // text when there is no space.
                var spaceIndex = text.IndexOf(" ", findInde, StringComparison.InvariantCultureIgnoreCase);
                AddToParsedWords(spaceIndex != -1
                    ? text.Substring(findInde, spaceIndex - findInde)
                    : text.Substring(findInde), line);
                // Cuts the first four characters, meaning the marker plus its space, and then
                // trims the rest.
                text = text.Substring(4).Trim();
            }
            return text;
        }

        /// <summary>
        /// Records every word that is a key of the place table, in text order. It then reads at
        /// most one location form: AREA comes first, then SECT, then OF. These Contains checks are
        /// case-sensitive substring tests, so OF inside a longer word still routes to ParseDegree,
        /// which returns early when OF is not a word of its own.
        /// </summary>
        protected void ParsePlace(string text, GametLine line)
        {
            PlaceCodeTable table = CodeTable<PlaceCodeTable>.CreateInstance();
            var words = text.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();

            foreach (var word in words)
            {
                if (table.Keys.Any(x => x == word))
                {
                    line.Places.Add(word);
                    AddToParsedWords(word, line);
                }
            }

            if (text.Contains("AREA"))
            {
                ParseArea(text, line);
            }
            else if (text.Contains("SECT"))
            {
                ParseSect(text, line);
            }
            else if (text.Contains("OF"))
            {
                ParseDegree(text, line);
            }
        }

        private void ParseArea(string text, GametLine line)
        {
            var areaIndex = text.IndexOf("AREA", StringComparison.InvariantCultureIgnoreCase);
            if (areaIndex == -1)
            {
                return;
            }

            // Everything after the keyword, to the end of the text, becomes the area. "AREA 1 2"
            // gives Area "1 2", and both words are recorded.
            line.Area = text.Substring(areaIndex + 4).Trim();
            AddToParsedWords("AREA", line);
            AddToParsedWords(line.Area, line);
        }

        private void ParseSect(string text, GametLine line)
        {
            var areaIndex = text.IndexOf("SECT", StringComparison.InvariantCultureIgnoreCase);
            if (areaIndex == -1)
            {
                return;
            }

            // Works the same way as ParseArea: the rest of the text after SECT becomes Sect.
            line.Sect = text.Substring(areaIndex + 4).Trim();
            AddToParsedWords("SECT", line);
            AddToParsedWords(line.Sect, line);
        }

        private void ParseDegree(string text, GametLine line)
        {
            // Slashes and newlines also split words here, so a coordinate written around a slash
            // becomes separate words.
            var words = text.Split(new[] { ' ', '/', '\n' })
                .ToList().Select(x => x.Trim(new[] { '\r', '\n', ' ' }))
                .Where(x => !string.IsNullOrEmpty(x))
                .ToList();

            var indexOf = words.IndexOf("OF");
            if (indexOf == -1)
            {
                return;
            }

            AddToParsedWords(words[indexOf], line);
            // The word before OF is the direction, and the word after it is the coordinate. The
            // coordinate's first letter gives the hemisphere. For example, "N OF N5530" gives
            // Direction "N", DegreeDirection "N", PlaceDegree 55 and PlaceMinutes 30.
            line.Direction = words[indexOf - 1];
            AddToParsedWords(words[indexOf - 1], line);
            var range = words[indexOf + 1];
            AddToParsedWords(words[indexOf + 1], line);
            line.DegreeDirection = range.Substring(0, 1);
            var start = string.Empty;
            var end = "00";
            // Six or four characters give a three-digit degree ("W0123" gives 12); five or three
            // give two digits. Minutes are "00" unless there are six or five characters.
            if (range.Length == 4 || range.Length == 6)
            {
                start = range.Substring(1, 3);
                end = range.Length == 6 ? range.Substring(4, 2) : end;
            }
            else if (range.Length == 3 || range.Length == 5)
            {
                start = range.Substring(1, 2);
                end = range.Length == 5 ? range.Substring(3, 2) : end;
            }

            // The TryParse results are ignored. A non-numeric part, or a length outside 3 to 6
            // that leaves start empty, therefore yields 0.
            int.TryParse(start, out int result1);
            int.TryParse(end, out int result2);

            line.PlaceDegree = result1;
            line.PlaceMinutes = result2;
        }

        protected static StringBuilder ToStringTime(StringBuilder stringBuilder, GametLine line)
        {
            // Appends the span only when both hours are set. "06" and "09" give "между 06.00 и
            // 09.00 UTC ".
            if (!string.IsNullOrEmpty(line.HourFrom) && !string.IsNullOrEmpty(line.HourTo))
            {
                stringBuilder.Append($"между {line.HourFrom}.00 и {line.HourTo}.00 UTC ");
            }

            return stringBuilder;
        }

        /// <summary>
        /// Метод для конвертации в текст.
        /// </summary>
        /// <param name="stringBuilder">Результирующая строка.</param>
        /// <param name="line">Сгенерированная в зависимости от типа сводка.</param>
        protected StringBuilder ToStringLocal(StringBuilder stringBuilder, GametSec1Line line)
        {
            // The leading space is added even when the line is not local.
            stringBuilder.Append(" ");
            return stringBuilder.Append(line.IsLocal ? "локально " : "");
        }

        /// <summary>
        /// Appends the translated place names, then at most one of area, sector or degree phrase,
        /// in the same order of precedence that ParsePlace uses.
        /// </summary>
        protected static StringBuilder ToStringPlace(StringBuilder stringBuilder, GametLine line)
        {
            if (line.Places.Any())
            {
                PlaceCodeTable table = CodeTable<PlaceCodeTable>.CreateInstance();
                foreach (var place in line.Places)
                {
                    stringBuilder.Append(" ");
                    // A code with no table entry adds an empty name but still gets its separator.
                    stringBuilder.Append(table.GetValueByString(place) ?? "");

                    // IndexOf finds the first copy, so when a place is listed twice, every copy is
                    // judged by the position of the first one.
                    if (line.Places.IndexOf(place) < line.Places.Count - 1)
                    {
                        stringBuilder.Append(", ");
                    }
                }
            }

            if (!string.IsNullOrEmpty(line.Area))
            {
                stringBuilder.Append(" ");
                stringBuilder.Append("в районах " + line.Area);
            }
            else if (!string.IsNullOrEmpty(line.Sect))
            {
                stringBuilder.Append(" ");
                stringBuilder.Append("в секторах " + line.Sect);
            }
            else if (!string.IsNullOrEmpty(line.Direction) && !string.IsNullOrEmpty(line.DegreeDirection))
            {
                stringBuilder = ToStringDegree(stringBuilder, line);
            }

            return stringBuilder;
        }

        /// <summary>
        /// Builds a phrase such as "к северу 55 градусов северной широты". Minutes are not written.
        /// </summary>
        private static StringBuilder ToStringDegree(StringBuilder stringBuilder, GametLine line)
        {
            var direction = string.Empty;
            // A letter outside N, S, W and E leaves the word empty, which leaves a double space in
            // the phrase.
            switch (line.Direction)
            {
                case "N":
                    direction = "северу";
                    break;
                case "S":
                    direction = "югу";
                    break;
                case "W":
                    direction = "западу";
                    break;
                case "E":
                    direction = "востоку";
                    break;
            }

            var directionOf = string.Empty;
            // N, S, W and E are mapped; any other letter leaves the latitude or longitude word empty.
            switch (line.DegreeDirection)
            {
                case "N":
                    directionOf = "северной широты";
                    break;
                case "S":
                    directionOf = "южной широты";
                    break;
                case "E":
                    directionOf = "восточной долготы";
                    break;
                case "W":
                    directionOf = "западной долготы";
                    break;
            }

            stringBuilder.Append(" ");
            stringBuilder.Append($"к {direction} {line.PlaceDegree} градусов {directionOf}");

            return stringBuilder;
        }
    }
}
