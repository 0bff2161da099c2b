/*
 * Shared regex fragments, date formats and lookup tables for the parsing rules. Most regex
 * fragments are wrapped in parentheses, so each one adds capture groups and shifts the group
 * numbers of any pattern built from them. The dictionary properties are expression-bodied: every
 * access builds a new dictionary that reads the current values from Properties.Settings.Default,
 * and changes to a returned dictionary are lost. The readonly lists and arrays fix only the
 * reference, so their elements can still be changed by any caller.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace AbstractParser.Utils
{
    public static class Constants
    {
        #region Шаблоны групп регулярных выражениий.

        /// <summary>
        /// A failed Regex.Match reports only group 0, so callers compare Groups.Count with this
        /// value to detect a failed match.
        /// </summary>
        public const int GroupsCountWithMeaningNotRecognized = 1;
        /// <summary>
        /// CR and LF are both optional here, so a final line without a line break also matches;
        /// AnyLine requires the LF.
        /// </summary>
        public const string AnyLineWithoutNewLine = @"(.*\r?\n?)";
        public const string AnyLine = @"(.*\r?\n)";
        /// <summary>
        /// (.|\n) is used because '.' excludes '\n' without RegexOptions.Singleline. This greedy
        /// form adds groups 1 and 2, which is why ChronologyRules reads Groups[3].
        /// </summary>
        public const string AnyStringRegex = @"((.|\n)*)";
        /// <summary>
        /// This is the lazy form of AnyStringRegex; after '^' it finds the earliest position where
        /// the following pattern matches.
        /// </summary>
        public const string LessAnyStringRegex = @"((.|\n)*?)";
        public const string Lca = @"(LCA )";
        public const int WithoutIndex = -1;
        /// <summary>
        /// Matches the first line from the start of the text together with its trailing line break.
        /// </summary>
        public const string RegexForClearUnrecognizedPart = @"(^(.)*(\n)?(\r\n)?)";

        #region Date Format

        /// <summary>
        /// ParseExact format for six-digit day-time strings; for example, "151230" is day 15 at
        /// 12:30.
        /// </summary>
        public const string DateFormat = @"ddHHmm";
        public const string DateFormatWithoutMinutes = @"ddHH";
        public const string DateFormatHours = @"HH";

        #endregion

        #region Шаблоны регулярных выражений.

        public const string WordWithoutNumbers = @"(\D+)";
        public const string Word = @"(\w+)";
        public const string Numbers = @"(\d+)";
        public const string AlphabetWord = @"([A-Z]+)";
        /// <summary>
        /// Optional trailing space, CR and LF; it also matches nothing, so it never makes a pattern
        /// fail.
        /// </summary>
        public const string EndOfString = " ?\r?\n?";
        /// <summary>
        /// Both the letter and the outer group are optional, so this fragment always matches,
        /// possibly as an empty string.
        /// </summary>
        public const string RegexForEvidenceRecognizing = @"((я?))";
        /// <summary>
        /// Two runs of digits split by a slash and followed by a space; for example, "1512/1618 ".
        /// </summary>
        public const string TimeStringRegex = @"(\d+)/(\d+) ";
        /// <summary>
        /// Alternatives are tried left to right, so "\r" is taken before "\r\n" unless the rest of
        /// the pattern forces a backtrack.
        /// </summary>
        public const string SeparatorRegex = @"( |\n|\r|\r\n| +\n| +\r\n)";

        public const string WeatherCharacteristicRegexPattern = @"(TS|FZ|SH|BL|DR|MI|BC|PR)";
        /// <summary>
        /// VAL is listed before VA, so the longer code is tried first at the same position.
        /// </summary>
        public const string WeatherTypeRegexPattern = @"(DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|VAL|FU|VA|PY|DU|PO|SQ|FC|DS|SS)";

        #endregion

        #endregion

        #region ICAO - ВПП

        /// <summary>
        /// Keys are ICAO codes matched with the default case-sensitive comparer; values are runway
        /// collections read from settings on each access.
        /// </summary>
        public static Dictionary<string, StringCollection> IcaoRunwaysDictionary => new Dictionary<string, StringCollection>
        {
            { "UNKL", Properties.Settings.Default.NumbersOfUNKL },
            { "UNKM", Properties.Settings.Default.NumbersOfUNKM },
            { "UNKY", Properties.Settings.Default.NumbersOfUNKY },
            { "UNAA", Properties.Settings.Default.NumbersOfUNAA },
            { "UNIS", Properties.Settings.Default.NumbersOfUNIS },
            { "UNIB", Properties.Settings.Default.NumbersOfUNIB },
            { "UNKI", Properties.Settings.Default.NumbersOfUNKI },
            { "UNIW", Properties.Settings.Default.NumbersOfUNIW },
            { "UNIP", Properties.Settings.Default.NumbersOfUNIP },
            { "UOTT", Properties.Settings.Default.NumbersOfUOTT },
            { "UOOO", Properties.Settings.Default.NumbersOfUOOO },
            { "UOIG", Properties.Settings.Default.NumbersOfUOIG },
            { "UOOW", Properties.Settings.Default.NumbersOfUOOW },
            { "UOII", Properties.Settings.Default.NumbersOfUOII },
            { "UOHH", Properties.Settings.Default.NumbersOfUOHH },
            { "UNIT", Properties.Settings.Default.NumbersOfUNIT },
            { "UNAU", Properties.Settings.Default.NumbersOfUNAU },
        };
        #endregion

        #region ДПЦ - ICAO

        /// <summary>
        /// Maps each four-letter Cyrillic key to the ICAO codes allowed for it, taken from
        /// settings.
        /// </summary>
        public static Dictionary<string, StringCollection> IcaoDpcDictionary => new Dictionary<string, StringCollection>
        {
            { "КРЕМ", Properties.Settings.Default.PossibleKremIcaos },
            { "КРАБ", Properties.Settings.Default.PossibleKrabIcaos },
            { "КРНО", Properties.Settings.Default.PossibleKrnoIcaos }
        };

        /// <summary>
        /// Repeats the three entries of IcaoDpcDictionary and adds further keys whose collections
        /// come from settings entries with the Metar prefix.
        /// </summary>
        public static Dictionary<string, StringCollection> MetarIcaoDpcDictionary => new Dictionary<string, StringCollection>
        {
            { "КРЕМ", Properties.Settings.Default.PossibleKremIcaos },
            { "КРАБ", Properties.Settings.Default.PossibleKrabIcaos },
            { "КРНО", Properties.Settings.Default.PossibleKrnoIcaos },
            { "КРЫМ", Properties.Settings.Default.MetarPossibleKrimIcaos },
            { "КРЕС", Properties.Settings.Default.MetarPossibleKresIcaos },
            { "КРКД", Properties.Settings.Default.MetarPossibleKrkdIcaos },
            { "КРВН", Properties.Settings.Default.MetarPossibleKrvnIcaos },
            { "КРТР", Properties.Settings.Default.MetarPossibleKrtrIcaos },
            { "КРБК", Properties.Settings.Default.MetarPossibleKrbkIcaos },
            { "КРКЫ", Properties.Settings.Default.MetarPossibleKrkiIcaos },
            { "КРПТ", Properties.Settings.Default.MetarPossibleKrptIcaos },
            { "КРТХ", Properties.Settings.Default.MetarPossibleKrthIcaos },
            { "КРИГ", Properties.Settings.Default.MetarPossibleKrigIcaos },
            { "КРСВ", Properties.Settings.Default.MetarPossibleKrcbIcaos }
        };
        #endregion

        #region Сигмет/Аиремет

        /// <summary>
        /// Maps an exact phenomenon phrase, spaces and parentheses included, to a Russian
        /// description; any other spelling finds no key.
        /// </summary>
        public static Dictionary<string, string> SigmetPhenomenonsDictionary => new Dictionary<string, string>
        {
            { "EMBD TS", "Гроза(ы) в облачности" },
            { "FRQ TS", "Частые гроза(ы)" },
            { "OBSC TS", "Скрытая гроза(ы)" },
            { "SQL TS", "Гроза(ы) по линии шквала" },
            { "EMBD TSGR", "Гроза(ы) в облачности с градом" },
            { "FRQ TSGR", "Частые гроза(ы) с градом" },
            { "OBSC TSGR", "Скрытая гроза(ы) с градом" },
            { "SQL TSGR", "Гроза(ы) по линии шквала с градом" },
            { "SEV TURB", "Сильная турбулентность" },
            { "SEV ICE", "Сильное обледенение" },
            { "SEV ICE (FZRA)", "Сильное обледенение вследствие замерзающего дождя" },
            { "SEV MTW", "Сильная горная волна" },
            { "HVY DS", "Сильная пыльная буря" },
            { "HVY SS", "Сильная песчаная буря" },
            { "RDOACT CLD", "Радиоактивное облако" },
            { "VA ERUPTION", "Явление вулканического извержения" },
            { "VA CLD", "FIR подвергается влиянию облака вулканического пепла от неопределенного извержения" },
            { "TC", "Явление тропического циклона" }
        };

        /// <summary>
        /// Keyed the same way as SigmetPhenomenonsDictionary: an exact phrase maps to its Russian
        /// description.
        /// </summary>
        public static Dictionary<string, string> AirmetPhenomenonsDictionary => new Dictionary<string, string>
        {
            { "ISOL TS", "Грозы: отдельные без града" },
            { "ISOL TSGR", "Грозы: отдельные с градом" },
            { "OCNL TS", "Грозы: редкие без града" },
            { "OCNL TSGR", "Грозы: редкие с градом" },
            { "MT OBSC", "Горы закрыты" },
            { "BKN CLD", "Облачность: значительная на обширном пространстве (+ высота)" },
            { "OVC CLD", "Облачность: сплошная на обширном пространстве (+ высота)" },
            { "ISOL CB", "Кучево-дождевые облака: отдельные" },
            { "OCNL CB", "Кучево-дождевые облака: редкие" },
            { "FRQ CB", "Кучево-дождевые облака: частые" },
            { "ISOL TCU", "Мощные кучевые облака: отдельные" },
            { "OCNL TCU", "Мощные кучевые облака: редкие" },
            { "FRQ TCU", "Мощные кучевые облака: частые" },
            { "MOD ICE", "Умеренное обледенение" },
            { "MOD TURB", "Умеренная турбулентность" },
            { "MOD MTW", "Умеренная горная волна" }
        };

        #endregion

        #region Horizontal Visibility For Taf

        /// <summary>
        /// These ICAO codes are matched exactly, so lookups are case-sensitive.
        /// </summary>
        public static readonly string[] MountainAirfields = { "UNKY", "UNIS", "UNIB" };

        #endregion

        #region Погодные явления

        public static readonly ICollection<string> PhenomenonsWithoutIntensity = new List<string> { "IC", "GR", "GS", "UP", "BR", "FG", "FU", "VA", "DU", "SA", "HZ", "BLSN", "PO", "SQ" };
        public static readonly ICollection<string> PhenomenonsWithIntensity = new List<string> { "DZ", "RA", "SN", "SG", "PL", "TS", "TSRA", "TSSN", "TSGS", "TSGR", "SH", "SHRA", "SHSN", "SHGR", "SHGS", "FZFZ", "FZRA", "FC", "SS", "DS" };

        /// <summary>
        /// Holds the same eight codes as WeatherCharacteristicRegexPattern, for membership tests
        /// instead of regex matching.
        /// </summary>
        public static readonly ICollection<string> AllCharacteristics = new List<string>
        {
            "TS",
            "FZ",
            "SH",
            "BL",
            "DR",
            "MI",
            "BC",
            "PR"
        };

        /// <summary>
        /// "DS" appears twice, so Count is 20 with 19 distinct codes; Contains checks give the same
        /// answer either way.
        /// </summary>
        public static readonly ICollection<string> AllPhenomenons = new List<string>
        {
            "DZ",
            "RA",
            "SN",
            "SG",
            "PL",
            "DS",
            "GR",
            "GS",
            "IC",
            "FG",
            "BR",
            "SA",
            "DU",
            "HZ",
            "FU",
            "VA",
            "PO",
            "FC",
            "DS",
            "SS"
        };

        /// <summary>
        /// The first two arrays hold single codes and the last two hold characteristic-plus-type
        /// combinations. Each pair is split by whether an intensity sign is required or must be
        /// absent.
        /// </summary>
        public static readonly string[] WeatherPhenomenonsWithNecessarilyIntensity = { "DZ", "RA", "SN", "SG", "PL", "DS", "SS" };
        public static readonly string[] WeatherPhenomenonsWithEmptyIntensity = { "IC", "FG", "BR", "SA", "DU", "HZ", "FU", "VA", "SQ", "PO", "FC", "TS" };
        public static readonly string[] WeatherCombinationsWithNecessarilyIntensity = { "FZDZ", "FZRA", "SHGS", "SHRA", "SHSN", "TSGR", "TSGS", "TSRA", "TSSN" };
        public static readonly string[] WeatherCombinationsWithEmptyIntensity = { "BCFG", "BLDU", "BLSA", "BLSN", "DRDU", "DRSA", "DRSN", "FZFG", "MIFG", "PRFG" };

        #endregion
    }
}
