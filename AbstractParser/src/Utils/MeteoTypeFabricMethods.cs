/*
 * Classifies a raw message by searching it for type markers. An ordered list pairs regex fragments
 * with MeteoType values. GetMeteoTypeByTemplate returns the first entry whose fragment occurs
 * anywhere in the text, so the order of the list settles texts that contain several markers.
 * HasTwoOrMoreMessages counts the occurrences of the marker for a given type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser.Enums;

namespace AbstractParser.Utils
{
    public static class MeteoTypeFabricMethods
    {
        private const string GametRegex = @"((FA(RA|RS))|(GAMET))";
        private const string AerodromeWarningRegex = @"(ВБ(РА|РС))";
        private const string WindShiftWarningRegex = @"(ВГ(РА|РС))";
        private const string AirepRegex = @"(UA(RA|RS))";
        private const string SigmetRegex = @"(W(S|V|C)(RS|RA))";
        private const string AirmetRegex = @"(WA(RS|RA))";
        private const string TafRegex = @"(((ФЦ|ФТ)(РА|РС))|(TAF))";
        private const string MetarRegex = @"(((СА|СП)(РА|РС))|(METAR|SPECI))";
        private const string StormRegex = @"((ВВ(РА|РС))|(ШТОРМ))";
        private const string OnboardWeatherRegex = @"(БП(РА|РС))";
        private const string ServiceMsgRegex = @"(ББ|РР)";

        /// <summary>
        /// Order matters: ServiceMsg is tested first, so a text containing ББ or РР anywhere is
        /// classified as ServiceMsg whatever else it contains.
        /// </summary>
        private static readonly ICollection<KeyValuePair<string, MeteoType>> MessagesRegex = new List<KeyValuePair<string, MeteoType>>
        {
            new KeyValuePair<string, MeteoType>(ServiceMsgRegex, MeteoType.ServiceMsg),

            new KeyValuePair<string, MeteoType>(GametRegex, MeteoType.Gamet),

            new KeyValuePair<string, MeteoType>(AerodromeWarningRegex, MeteoType.AerodromeWarning),

            new KeyValuePair<string, MeteoType>(WindShiftWarningRegex, MeteoType.WindShiftWarning),

            new KeyValuePair<string, MeteoType>(AirepRegex, MeteoType.Airep),

            new KeyValuePair<string, MeteoType>(TafRegex, MeteoType.Taf),

            new KeyValuePair<string, MeteoType>(SigmetRegex, MeteoType.Sigmet),

            new KeyValuePair<string, MeteoType>(AirmetRegex, MeteoType.Airmet),

            new KeyValuePair<string, MeteoType>(MetarRegex, MeteoType.Metar),

            new KeyValuePair<string, MeteoType>(StormRegex, MeteoType.Storm),

            new KeyValuePair<string, MeteoType>(OnboardWeatherRegex, MeteoType.OnboardWeather)
        };

        public static MeteoType GetMeteoTypeByTemplate(string template)
        {
            var meteoType = MessagesRegex.FirstOrDefault(messageRegex =>
            {
                // The lazy any-text prefix after '^' makes this a search for the fragment anywhere
                // in the template.
                var regex = new Regex($@"^{Constants.LessAnyStringRegex}{messageRegex.Key}", RegexOptions.Compiled);
                return regex.IsMatch(template);
            });
            // When no entry matches, FirstOrDefault returns a default pair with a null Key, which
            // maps to NotDefined.
            return meteoType.Key != null ? meteoType.Value : MeteoType.NotDefined;
        }

        public static bool HasTwoOrMoreMessages(string message, MeteoType type)
        {
            var messageTypeRegex = MessagesRegex.FirstOrDefault(u => u.Value == type);

            if (type == MeteoType.NotDefined)
            {
                return false;
            }
            var matches = Regex.Matches(message, messageTypeRegex.Key, RegexOptions.Compiled);
            // Exactly one match means one message. Two identical matches, such as "TAF" twice,
            // count as two messages, while two different spellings, such as "ФЦРА" and "TAF",
            // count as one. Any other count returns true.
            switch (matches.Count)
            {
                case 1:
                    return false;
                case 2:
                    return matches.Cast<Match>().Select(s => s.Value).Distinct().Count() == 1;
                default:
                    return true;
            }
        }
    }
}
