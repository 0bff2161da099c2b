/*
 * Validates the minimum forecast pressure group of a parsed GAMET message: the hPa value, the
 * optional mm Hg value, whether the two agree, and the MM and HG unit words. AllRules calls each
 * check in a fixed sequence on fields of one MinimumForecastPressureModel. A check that finds a
 * problem appends an ErrorInfo to the result's Errors, positioned through CalculateIndex on the
 * raw message, and the later checks still run. Every mm Hg check returns early when no mm Hg value
 * was written, while the hPa value is parsed on every call.
 */
using System;
using AbstractParser;
using AbstractParser.Extensions;
using EnumsNET;
using Gamet.Entities;

namespace Gamet.Rules.SECN2
{
    public static class MinimumForecastPressureRules
    {
        /// <summary>
        /// Inclusive hPa range used by HpaRule: 850 and 1100 both pass, while 849 and 1101 are
        /// reported.
        /// </summary>
        private const int MinimumHpa = 850;
        private const int MaximumHpa = 1100;

        /// <summary>
        /// Inclusive mm Hg range used by MmHgRule, applied to the written value on its own, apart
        /// from the hPa conversion.
        /// </summary>
        private const int MinimumMmHg = 637;
        private const int MaximumMmHg = 825;

        private const string MmWord = "MM";
        private const string HgWord = "HG";

        public static void AllRules(GametParserResult gametParserResult,
            string groupString,
            MinimumForecastPressureModel model)
        {
            HpaRule(gametParserResult, groupString, model.Hpa);
            MmHgRule(gametParserResult, groupString, model.Mmhg);
            HpaIsEqualMmHgRule(gametParserResult, groupString, model.Hpa, model.Mmhg);
            MmWordRule(gametParserResult, groupString, model.MmWord);
            HgWordRule(gametParserResult, $"{model.MmWord} {model.HgWord}", model.HgWord);
        }

        private static void HpaRule(ParserResult gametParserResult,
            string groupString,
            string hpa)
        {
            // int.Parse throws a FormatException on empty or non-numeric text, so the hPa value
            // must already be digits here.
            var intHpa = int.Parse(hpa);
            if (intHpa >= MinimumHpa && intHpa <= MaximumHpa) return;
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, hpa);
            gametParserResult.Errors.Add(new ErrorInfo(hpa, index, ErrorCode.GametIncorrectHpa));
        }

        private static void MmHgRule(ParserResult gametParserResult,
            string groupString,
            string mmhg)
        {
            // An absent mm Hg value is allowed and produces no error.
            if (string.IsNullOrEmpty(mmhg)) return;
            var intMmHg = int.Parse(mmhg);
            if (intMmHg >= MinimumMmHg && intMmHg <= MaximumMmHg) return;
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, mmhg);
            gametParserResult.Errors.Add(new ErrorInfo(mmhg, index, ErrorCode.GametIncorrectMmhg));
        }

        private static void HpaIsEqualMmHgRule(ParserResult gametParserResult,
            string groupString,
            string hpa,
            string mmhg)
        {
            if (string.IsNullOrEmpty(mmhg)) return;

            var intHpa = int.Parse(hpa);
            var intMmHg = int.Parse(mmhg);
            // 1013 hPa / 1.333 = 759.9, rounded to 760. The written mm Hg value must match it
            // exactly.
            var convertedMmHg = HpaToMmgh(intHpa);
            if (convertedMmHg == intMmHg) return;

            // The reported text rebuilds the group as written, for example "1013 HPA/760", so the
            // error spans both values.
            var equation = hpa + " HPA/" + mmhg;
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, equation);

            // The message appends the computed mm Hg value to the error code's description, so the
            // user sees the value that would pass.
            gametParserResult.Errors.Add(new ErrorInfo(equation, index, ErrorCode.GametHpaIsNotEqualMmhg,
                $"{ErrorCode.GametHpaIsNotEqualMmhg.AsString(EnumFormat.Description)}. Должно быть значение {convertedMmHg}"));
        }

        private static void MmWordRule(GametParserResult result,
            string groupString,
            string mmWord)
        {
            // An empty word is accepted; otherwise only the exact, case-sensitive text MM passes.
            if (mmWord.Length == 0 || mmWord.Equals(MmWord)) return;

            var txt = mmWord;
            var index = result.RawMessage.CalculateIndex(groupString, txt);

            result.Errors.Add(new ErrorInfo(txt, index, ErrorCode.GametMmWordInvalid));
        }

        private static void HgWordRule(GametParserResult result,
            string groupString,
            string hgWord)
        {
            // Same rule as MmWordRule, applied to HG: empty text or exactly HG passes.
            if (hgWord.Length == 0 || hgWord.Equals(HgWord)) return;

            var txt = hgWord;
            var index = result.RawMessage.CalculateIndex(groupString, txt);

            result.Errors.Add(new ErrorInfo(txt, index, ErrorCode.GametHgWordInvalid));
        }

        /// <summary>
        /// Rounds to the nearest whole mm Hg. Changing the divisor or the rounding changes which
        /// written values pass.
        /// </summary>
        private static int HpaToMmgh(int hpa)
        {
            // Math.Round rounds midpoints to even by default. Examples: 850 / 1.333 = 637.66 gives
            // 638, and 1100 / 1.333 = 825.21 gives 825.
            return (int) Math.Round(hpa / 1.333);
        }
    }
}
