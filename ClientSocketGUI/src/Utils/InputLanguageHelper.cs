/*
 * Switches the system input language between English and Russian layouts, picking one from the
 * Latin letters in the first line of a template text. Before each switch it saves the current
 * language in PreviousInputLanguage.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ClientSocketGUI.Utils
{
    public static class InputLanguageHelper
    {
        public static InputLanguage PreviousInputLanguage { get; private set; }

        public static void SwithToEng()
        {
            var culture = CultureInfo.GetCultureInfo("en");
            SwithInputLang(culture);
        }
        public static void SwithToRus()
        {
            var culture = CultureInfo.GetCultureInfo("ru");
            SwithInputLang(culture);
        }

        public static void InvalidateKeyboardLayout(string templateText)
        {
            // An empty or null template leaves the layout as it is.
            if (string.IsNullOrEmpty(templateText)) return;
            var latinLetters = IsLatinLetters(templateText);
            // Any Latin letter in the first line selects English; otherwise Russian is chosen. For
            // example, "abc\r\nтекст" gives first line "abc" and switches to English, while
            // "\nabc" gives an empty first line and switches to Russian.
            if (latinLetters != null && (bool)latinLetters) SwithToEng();
            else SwithToRus();
        }

        private static void SwithInputLang(CultureInfo culture)
        {
            // Saved before the search, so it is overwritten even when no installed language
            // matches.
            PreviousInputLanguage = InputLanguage.CurrentInputLanguage;
            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                // Matches on the first two letters of the culture name: "en" picks the first
                // installed layout whose culture name starts with "en", such as "en-US". If none
                // matches, the current language stays.
                if (!lang.Culture.Name.StartsWith(culture.Name.Substring(0, 2))) continue;
                InputLanguage.CurrentInputLanguage = lang;
                return;
            }
        }

        private static bool? IsLatinLetters(string templateText)
        {
            bool? latinLetters = null;
            if (string.IsNullOrEmpty(templateText)) return latinLetters;
            // Splitting on "\r" and "\n" separately turns "\r\n" into two breaks with an empty
            // entry between them; only element 0 is used.
            var mesageLines = templateText.Split(new string[] { "\r", "\n" }, StringSplitOptions.None).ToList();
            string firstStringLatin = null;
            if (mesageLines.Count > 0) firstStringLatin = mesageLines[0];
            if (firstStringLatin != null) latinLetters = Regex.IsMatch(firstStringLatin, @"[a-zA-Z]");
            return latinLetters;
        }
    }
}
