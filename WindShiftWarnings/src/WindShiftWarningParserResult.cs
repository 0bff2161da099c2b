using System.Collections.Generic;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Interfaces;
using WindShiftWarnings.Entities;

namespace WindShiftWarnings
{
    /// <summary>
    /// Result of one bulletin; the values kept here are raw strings from the text and are checked
    /// later by the rules.
    /// </summary>
    public class WindShiftWarningParserResult : ParserResult,
        ISpecificForecast,
        IHaveValidity,
        ICanHaveCancelMessage,
        IHaveMessageNumber,
        IHaveCorrectionMark
    {
        /// <summary>
        /// Идентификатор явно указывающий на предупреждение о возвращении ветра.
        /// </summary>
        private const string ForecastShiftId = "FCST";

        /// <summary>
        /// Идентификатор аэропорта Абакан в сводках 
        /// </summary>
        private static readonly string AbacanId = WindShiftWarningsParser.Settings.Default.AbacanId;

        /// <summary>
        /// Идентификатор аэропорта Емельяново в сводках
        /// </summary>
        private static readonly string EmelyanovId = WindShiftWarningsParser.Settings.Default.EmelyanovId;

        /// <summary>
        /// Значение коррекции(часы) которое необходимо добавить к нормальному, прогнозному,
        /// диапозону в независимости от точности описания локации аэропорта.
        /// </summary>
        private const int ForecastShiftRange = 3;

        /// <summary>
        /// Значение коррекции(часы) которое необходимо добавить к нормальному диапозону,
        /// забвсисмо от точности описания локации аэропорта.
        /// </summary>
        private const int WatchingShiftRange = 1;

        /// <summary>
        /// Значение коррекции(часы) которое необходимо добавить к нормальному диапозону,
        /// если указанный аэропорт описан с конкретикой
        /// </summary>
        private const double WatchingShiftSpecificRange = 0.5;

        /// <summary>
        /// Номер сводки об изменении напралвения ветра
        /// </summary>
        public string MessageNumber { get; set; }

        /// <summary>
        /// Строка для поиска номера сводки об измениении направления ветра.
        /// </summary>
        public string StringToFindMessageNumber { get; }

        /// <summary>
        /// Диапозон валидужти прогноза ЛШ
        /// </summary>
        public Range<string> Validity { get; }

        /// <summary>
        /// Номер отменяемой сводки
        /// </summary>
        public string CancelMessageNumber { get; set; }

        /// <summary>
        /// Диапозон отменяемого прогноза.
        /// </summary>
        public Range<string> CancelValidity { get; set; }


        public WindShiftWarningParserResult(string rawMessage)
        {
            // Fixed marker in the text that sits in front of the warning number.
            StringToFindMessageNumber = "WS WRNG";
            Validity = new Range<string>();

            RawMessage = rawMessage;

            // Name type accepted for this bulletin kind.
            PossibleNameType = new List<string>()
            {
                "WG"
            };
        }

        /// <summary>
        /// Является ли сводка корректирующей
        /// </summary>
        public string IsCorrection { get; set; }

        /// <summary>
        /// Явлениие погоды, которое произошло или ожидается на аэродроме, информация которого содержится в сводке
        /// </summary>
        public string Phenomenon { get; set; }

        /// <summary>
        /// Содержится ли прогноз на возвращение ветра или просто наблюдение за ветром
        /// </summary>
        public string WatchingOrForecastPhenomenon { get; set; }

        /// <summary>
        /// Время начала возвращения ветра или наблюдения за ветром
        /// </summary>
        public string WatchingOrForecastPhenomenonTime { get; set; }

        /// <summary>
        /// Содержала ли сводка неизвестную доп. инофрмацию о ветре
        /// </summary>
        public string Information { get; set; }

        /// <summary>
        /// Куда прогнозитася возвращение ветра
        /// </summary>
        public string WindDestination { get; set; }

        /// <summary>
        /// Время создания прогноза
        /// </summary>
        public string DateCreationForecast { get; set; }

        /// <summary>
        /// Заголовок сводки
        /// </summary>
        public HeaderModel HeaderModel { get; set; }

        /// <summary>
        /// Текст прогноза о изменении направления ветра
        /// </summary>
        public string ForecastText
        {
            // With an explicit period this gives "From/To"; in the "VALID TL" form From is empty
            // and the text becomes "creation VALID TL to".
            get
            {
                if (Validity.From.Length != 0)
                {
                    return Validity.From + "/" + Validity.To;
                }
                return DateCreationForecast + " VALID TL " + Validity.To;
            }
        }

        /// <summary>
        /// Коррекция, которая необходима для обработки строк с разной конкретичскостью описания местонахождения аэропорта
        /// </summary>
        public double CorrectRange
        {
            // Greatest allowed length of the validity period in hours: 3 for a forecast or a
            // cancellation, otherwise 1, or 0.5 for the two configured aerodromes.
            get
            {
                if (CancelMessageNumber == null && !IsForecastShift)
                {
                    if (!HasSpecificAerodromeLocation)
                    {
                        return WatchingShiftRange;
                    }
                    return WatchingShiftSpecificRange;
                }
                return ForecastShiftRange;
            }
        }

        /// <summary>
        /// Содержится ли указатель о прогнозе на возвращение ветра или простое наблюдение
        /// </summary>
        private bool IsForecastShift
        {
            get
            {
                // A null phenomenon label counts as observation, not forecast.
                if (WatchingOrForecastPhenomenon != null && WatchingOrForecastPhenomenon.Contains(ForecastShiftId))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Располагается ли сводка по аэропорту Абакан или Емельяново
        /// </summary>
        private bool HasSpecificAerodromeLocation
        {
            get
            {
                // Substring match on the aerodrome field, so any field containing a configured id
                // counts.
                return IndexIcao.Contains(AbacanId) || IndexIcao.Contains(EmelyanovId);
            }
        }

        /// <summary>
        /// Throws if HeaderModel was never set, i.e. if the header failed to parse.
        /// </summary>
        public string HeaderCorrectionMark => HeaderModel.CorrectionMark;

        public string StringToFindCorrectionMark =>
            $"{HeaderModel.Type}{HeaderModel.Number} {HeaderModel.CenterCommunication} {HeaderModel.DateCreation}";
    }
}
