/*
 * Defines a decoded WAREP message and its display helpers, a fixed phenomenon index-to-name
 * lookup, and a plain station record. The two Str properties turn stored enum values into display
 * text. They do this by searching the member list returned by EnumExtension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meteo.Application.PhenomenAdditionalGroups;
using Meteo.Common.UnimasClient.Utils;

namespace Meteo.Application
{
    public class WarepMessage
    {
        public WarepPhenomenonStateEnum PhenomenonState { get; set; }

        public DateTime SendTimeStamp { get; set; }

        public DateTime ForecastTimeStamp { get; set; }

        public WarepTypePointerEnum WarepTypePointer { get; set; }

        public int StationIndex { get; set; }

        public int PhenomenonIndex { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until assigned.
        /// </summary>
        public string AdditionalGroupsStr { get; set; }

        /// <summary>
        /// Also not initialized. Code that reads AdditionalGroups must check for null until a list
        /// is assigned.
        /// </summary>
        public List<IWarepAdditionalGroupParser> AdditionalGroups { get; set; }

        /// <summary>
        /// Searches the returned members for the first one whose Value, cast to int, equals the
        /// pointer's int value, and returns its Text. If no member matches, First throws
        /// InvalidOperationException.
        /// </summary>
        public string WarepTypePointerStr
        {
            get
            {
                return EnumExtension.GetDisplayedEnumerationMembers(typeof(WarepTypePointerEnum), false)
                    .First(x => (int)x.Value == (int)WarepTypePointer).Text;
            }
        }

        /// <summary>
        /// Resolved the same way as WarepTypePointerStr, but for PhenomenonState. It throws
        /// InvalidOperationException when no member matches.
        /// </summary>
        public string PhenomenonStateStr
        {
            get
            {
                return EnumExtension.GetDisplayedEnumerationMembers(typeof(WarepPhenomenonStateEnum), false)
                    .First(x => (int)x.Value == (int)PhenomenonState).Text;
            }
        }
    }

    /// <summary>
    /// Static read-only lookup from a numeric phenomenon index to its Russian name. The indices are
    /// not contiguous.
    /// </summary>
    public static class WarepPhemomenMapping
    {
        /// <summary>
        /// Gaps in the keys, such as 13–15 or 20, are indices with no name.
        /// </summary>
        private static readonly Dictionary<int, string> PhenomenMapping = new Dictionary<int, string>
        {
            { 10, "Сильный ветер"},
            { 11, "Очень сильный ветер"},
            { 12, "Ураганный ветер"},
            { 16, "Шквал, НГЯ"},
            { 17, "Шквал, ОЯ"},
            { 18, "Смерч - над водной поверхностью"},
            { 19, "Смерч - над сушей"},
            { 21, "Сильная жара"},
            { 22, "Аномально-жаркая погода"},
            { 24, "Чрезвычайная пожарная опасность"},
            { 25, "Сильный мороз"},
            { 26, "Аномально-холодная погода"},
            { 30, "Низкая облачность (при 5 баллах и более)"},
            { 31, "Закрытие гор, перевалов облаками, осадками, туманом"},
            { 35, "Пыльная (песчаная) буря"},
            { 36, "Сильная пыльная (песчаная) буря"},
            { 37, "Метель - низовая"},
            { 38, "Метель - общая"},
            { 39, "Сильная метель"},
            { 40, "Ухудшение видимости - при осадках"},
            { 41, "Ухудшение видимости - из-за дыма"},
            { 42, "Ухудшение видимости - из-за мглы"},
            { 43, "Ухудшение видимости - из-за дымки"},
            { 44, "Ухудшение видимости - из-за тумана"},
            { 47, "Сильный туман"},
            { 51, "Гололедица на дорогах"},
            { 52, "Изморозь"},
            { 53, "Сильная изморозь"},
            { 54, "Гололед"},
            { 55, "Сильный гололед"},
            { 56, "Отложение мокрого снега"},
            { 57, "Сильное отложение мокрого снега"},
            { 58, "Сложное отложение"},
            { 59, "Сильное сложное отложение"},
            { 62, "Продолжительный сильный дождь"},
            { 63, "Сильный дождь (дождь, ливневый дождь)"},
            { 64, "Очень сильный дождь (дождь, ливневый дождь)"},
            { 65, "Сильные смешанные осадки (мокрый снег, дождь со снегом)"},
            { 66, "Очень сильные смешанные осадки (мокрый снег, дождь со снегом)"},
            { 68, "Ледяной дождь"},
            { 81, "Ливень"},
            { 82, "Сильный ливень"},
            { 85, "Сильный снег (снег, ливневый снег и др.)"},
            { 86, "Очень сильный снег (снег, ливневый снег и др.)"},
            { 89, "Град"},
            { 90, "Крупный град"},
            { 91, "Гроза на станции"},
            { 92, "Гроза в окрестности"}
        };

        /// <summary>
        /// An index that is not in the table, for example 13, throws KeyNotFoundException. The
        /// caller must handle that case.
        /// </summary>
        public static string GetNameByIndex(int index)
        {
            return PhenomenMapping[index];
        }
    }

    /// <summary>
    /// Plain record pairing a station index with two name strings. Both strings are null until they
    /// are set.
    /// </summary>
    public class WarepStationIndexTemplate
    {
        public int StationIndex { get; set; }
        public string StationName { get; set; }
        public string Name { get; set; }
    }
}
