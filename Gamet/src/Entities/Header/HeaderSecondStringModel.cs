/*
 * Holds the parsed second header line: its raw text, several words, the validity period both as
 * text and as DateTime values, and a trailing word. All properties are get-only and are set only
 * by the ten-argument constructor. The parameterless constructor leaves everything null, including
 * both ranges.
 */
using System;
using AbstractParser.Extensions;

namespace Gamet.Entities.Header
{
    public class HeaderSecondStringModel
    {
        public HeaderSecondStringModel()
        {

        }

        public HeaderSecondStringModel(string rawString, string firstWord, string gametWord, string amdOrCor, string validWord,
            string dateFromStr, string dateToStr, DateTime dateFrom, DateTime dateTo, string secondWord)
        {
            RawString = rawString;
            FirstWord = firstWord;
            GametWord = gametWord;
            AmdOrCor = amdOrCor;
            ValidWord = validWord;
            // Range keeps the period bounds as written, and RangeDatetime holds their DateTime
            // values; each instance gets its own pair of Range objects.
            Range = new Range<string>
            {
                From = dateFromStr,
                To = dateToStr
            };
            RangeDatetime = new Range<DateTime>
            {
                From = dateFrom,
                To = dateTo
            };
            SecondWord = secondWord;
        }

        public string RawString { get; }

        public string FirstWord { get; }

        public string GametWord { get; }

        public string AmdOrCor { get; }

        public string ValidWord { get; }

        public Range<string> Range { get; }

        public Range<DateTime> RangeDatetime { get; }

        public string SecondWord { get; }
    }
}
