/*
 * Shared static lookup data and one preparation step for the GAMET parser. GametParser upper-cases
 * each message with PrepareMessageToParse before any decoder sees it. After the chain runs, it
 * uses the two error-code tables to rewrite errors about required groups. The other tables hold
 * allowed location words, location prefixes, FIR names with their area texts, and area numbers per
 * FIR. Every parse shares these instances; readonly stops reassignment of the fields but not edits
 * to the collections.
 */
using System;
using System.Collections.Generic;
using AbstractParser;

namespace Gamet.Utils
{
    public static class GametParserUtils
    {
        /// <summary>
        /// Подготавливает сообщение для парсинга
        /// </summary>
        /// <param name="rawMessage"></param>
        /// <returns></returns>
        public static string PrepareMessageToParse(string rawMessage) => rawMessage.ToUpper();
        
        /// <summary>
        /// Множество возможных кодов ошибок, которые произошли из-за перепутанного расположения обязательных и не обязательных групп.
        /// </summary>
        public static readonly HashSet<ErrorCode> RequiredGroupsErrorsPossibleReplacement = new HashSet<ErrorCode>()
        {
            ErrorCode.ERROR_REQUIRED_BL_OW_PSN_PSO_GROUP,
            ErrorCode.ERROR_REQUIRED_RDOACT_CLD_GROUP_WITHOUT_RADIATION_SUBGROUP,
            ErrorCode.ERROR_REQUIRED_RDOACT_CLD_GROUP_WITH_RADIATION_SUBGROUP,
            ErrorCode.ERROR_REQUIRED_SIMPLE_BLSN_GROUP,
            ErrorCode.ERROR_REQUIRED_DRSN_WITH_WIND_8_MPS_GROUP,
            ErrorCode.ERROR_REQUIRED_DRSN_WITH_WIND_13_MPS_GROUP
        };

        /// <summary>
        /// Словарь, содержащий сопоставления "кода ошибки обязательной группы, если она отсутствует"
        /// к "коду ошибки обязательной группы, если она присутствует найденная не в порядке группа"
        /// </summary>
        public static readonly Dictionary<ErrorCode, ErrorCode> GroupsErrorsPossibleReplacement = new Dictionary<ErrorCode, ErrorCode>()
        {
            {ErrorCode.ERROR_REQUIRED_WIND_GROUP_BL_AT, ErrorCode.BL_WIND_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_WIND_GROUP_BL_AT_WITH_SPEED_40_MPS, ErrorCode.BL_WIND_ERROR_TYPE_2},
            {ErrorCode.ERROR_REQUIRED_VIS_GROUP_BL_VIS, ErrorCode.BL_VIS_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_PHMO_GROUP_BL_WX, ErrorCode.BL_PHMO_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_TURB_GROUP_BL_TURB, ErrorCode.BL_TURB_ERROR_TYPE_2},
            {ErrorCode.ERROR_REQUIRED_ICING_ICE_BL_ICE, ErrorCode.BL_ICING_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_MTW_GROUP_BL_MTW, ErrorCode.BL_MTW_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_TS_TSGR_GROUP_BL_TS, ErrorCode.BL_TS_ERROR_TYPE_2},
            {ErrorCode.ERROR_REQUIRED_TS_TSGR_GROUP_BL_TSGR, ErrorCode.BL_TSGR_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_CLD_GROUP_BL_CLD, ErrorCode.BL_CLD_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_WIND_TRND_GROUP_WND, ErrorCode.BL_TREND_WIND_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_VIS_WIND_TRND_GROUP_VIS, ErrorCode.BL_TREND_VIS_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_PHMO_TRND_GROUP_WX, ErrorCode.BL_TREND_PHMO_ERROR_TYPE_2},
            {ErrorCode.ERROR_REQUIRED_SKC_NSC_TRND_GROUP_SKC, ErrorCode.BL_TREND_SKC_ERROR_TYPE_2},
            {ErrorCode.ERROR_REQUIRED_CB_TCU_TRND_GROUP_CB, ErrorCode.BL_TREND_CB_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_WS_WC_TRND_GROUP_WS, ErrorCode.BL_TREND_WS_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_TREND_GROUP_NSC, ErrorCode.BL_TREND_NSC_ERROR_TYPE},
            {ErrorCode.ERROR_REQUIRED_FZLVL_GROUP_BL_FZLVL, ErrorCode.BL_FZLVL_ERROR_TYPE_1},
            {ErrorCode.ERROR_REQUIRED_SIGWX_GROUP_BL_SIGWX, ErrorCode.BL_SIGWX_ERROR_TYPE_1}
        };

        /// <summary>
        /// Слова разрешенные для обозначений локации
        /// </summary>
        public static readonly Dictionary<string, string> PossibleWordsForLocationAsWord = new Dictionary<string, string>()
        {
            {"AREA", "AREA"},
            {"SECT", "SECT"},
            {"COT", "COT"},
            {"S", "S"},
            {"OVER", "OVER"},
            {"VAL", "VAL"},
            {"Empty", "Empty"}
        };

        /// <summary>
        /// Значения разрешенные для обозначений локации, которые начинаются с неизменяемого значения и далее идет изменяемоей часть.
        /// </summary>
        public static readonly ICollection<string> PossibleWordsForLocationAsStartSymbol = new List<string>()
        {
            "N5","N6","N7"
        };

        /// <summary>
        /// Слова FIR с значениями слов FIR, который можно найти в сообшение 
        /// </summary>
        public static readonly List<KeyValuePair<string, string>> PossibleFirWordsWithValues = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("ABAKAN","13-17"),
            new KeyValuePair<string, string>("BAIKIT","47-50"),
            new KeyValuePair<string, string>("IGARKA","82,83,84,85D"),
            new KeyValuePair<string, string>("TURA","67-81"),
            new KeyValuePair<string, string>("VANAVARA","51-54,52A,54A,54B"),
            new KeyValuePair<string, string>("YENISEISK","30-35"),
            new KeyValuePair<string, string>("KRASNOYARSK","18-29"),
            new KeyValuePair<string, string>("KRASNOYARSK","36-38,KODINSK 39-40"),
            new KeyValuePair<string, string>("KYZYL","1-12"),
            new KeyValuePair<string, string>("PODKAMENNAYA TUNGUSKA","41-46"),
            new KeyValuePair<string, string>("TURUKHANSK","55-65"),
            new KeyValuePair<string, string>("NORILSK","85ABC 86 87 88"),
            new KeyValuePair<string, string>("NORILSK","89-91 95 96 98 99"),
            new KeyValuePair<string, string>("NORILSK","89-91 92 93 94 95 96 98 99"),
            new KeyValuePair<string, string>("NORILSK","89-91 93 94 95 96 98 99"),
            new KeyValuePair<string, string>("NORILSK","89-91 92 94 95 96 98 99"),
            new KeyValuePair<string, string>("NORILSK","89-91 92 93 95 96 98 99"),
            new KeyValuePair<string, string>("NORILSK","89-91 94 95 96 98 99"),
            new KeyValuePair<string, string>("NORILSK","89-91 93 95 96 98 99"),
            new KeyValuePair<string, string>("NORILSK","89-91 92 95 96 98 99"),
            new KeyValuePair<string, string>("NORILSK","97 100-102")
        };

        /// <summary>
        /// Значения области для поиска воззможных номеров областй FIR
        /// </summary>
        public static readonly List<KeyValuePair<string, List<string>>> AvailableAreaNumberValues = new List<KeyValuePair<string, List<string>>>()
        {
            new KeyValuePair<string, List<string>>("KYZYL", 
                new List<string>{
                        "1", "2", "3", "4", "5AB", "6", "7", "8", "9", "10AB", 
                        "11ABC", "12AB"
                    }),

            new KeyValuePair<string, List<string>>("ABAKAN",
                new List<string>{
                        "13ABC", "14", "15ABCD", "16ABC", "17AB"
                    }),

            new KeyValuePair<string, List<string>>("KRASNOYARSK",
                new List<string>{
                        "18", "19", "20", "21", "22", "23ABCD", "24", "25", 
                        "26", "27AB", "28", "29", "36AB", "37", "38", "39", 
                        "40"
                    }),

            new KeyValuePair<string, List<string>>("YENISEISK",
                new List<string>{
                        "30AB", "31AB", "32ABCD", "33ABCD", "34ABCD", "35ABC"
                    }),

            new KeyValuePair<string, List<string>>("PODKAMENNAYA TUNGUSKA",
                new List<string>{
                        "41", "42", "43AB", "44", "45", "46AB"
                    }),

            new KeyValuePair<string, List<string>>("BAIKIT",
                new List<string>{
                        "47", "48", "49", "50"
                    }),

            new KeyValuePair<string, List<string>>("VANAVARA",
                new List<string>{
                        "51", "52A", "53", "54AB"
                    }),

            new KeyValuePair<string, List<string>>("TURUKHANSK",
                new List<string>{
                        "55", "56", "57", "58", "59", "60", "61", "62", "63", 
                        "64", "65"
                    }),

            new KeyValuePair<string, List<string>>("TURA",
                new List<string>{
                        "67", "68", "69", "70", "71", "72", "73", "74", "75", 
                        "76", "77", "78", "79", "80", "81"
                    }),

            new KeyValuePair<string, List<string>>("IGARKA",
                new List<string>{
                        "82", "83", "84", "85D"
                    }),

            new KeyValuePair<string, List<string>>("NORILSK",
                new List<string>{
                        "85ABC", "86ABC", "87ABC", "88ABC", "89ABC", "90", 
                        "91", "92", "93", "94", "95ABC", "96", "98ABC", 
                        "99", "97AB", "100", "101", "102AB"

                    })
        };
    }
}
