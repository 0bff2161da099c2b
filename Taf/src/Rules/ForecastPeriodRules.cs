using System;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using AbstractParser.Utils;
using Taf.Entity;

namespace Taf.Rules
{
    /// <summary>
    /// Checks the validity period of the message; state is kept in static fields, as in the other
    /// rule classes.
    /// </summary>
    public static class ForecastPeriodRules
    {
        private static string _groupString = string.Empty;
        private static TafParserResult _parserResult;

        private static DateTime? _from;
        private static DateTime? _to;
        
        public static void AllForecastPeriodRules(TafParserResult parserResult, string groupString)
        {
            // Skips only when both ends are empty; when just one end is empty the checks still
            // run.
            if (parserResult.Validity.From == string.Empty && parserResult.Validity.To == string.Empty)
            {
                return;
            }
            _parserResult = parserResult;
            _groupString = groupString;

            _from = _parserResult.ValidityDatetime.From;
            _to = _parserResult.ValidityDatetime.To;

            CheckCurrentDateTimeEqualCurrentDay();
            CheckEqualValuesFromTo();
            CheckStartPeriodOnLateThanEndPeriod();
            CheckPeriodWithType();
        }

        /// <summary>
        /// Check for equal values of elements of the forecast period.
        /// </summary>
        private static void CheckEqualValuesFromTo()
        {
            if (_parserResult.Validity.From != _parserResult.Validity.To)
            {
                return;
            }
            AddError(_groupString, ErrorCode.TafEqualStartAndEndOfForecastPeriod);
        }

        /// <summary>
        /// Check that the value of the element YYGGggw1w1 of the starting date and time of the validity period
        /// is not later than the value of the element YYGGgg of the final date and time of the validity period.
        /// </summary>
        private static void CheckStartPeriodOnLateThanEndPeriod()
        {
            if (_from > _to)
            {
                AddError(_groupString, ErrorCode.TafLateStartOfForecastPeriod);
            }
        }

        /// <summary>
        /// Проверка продолжительности периода действён сообщения относительно типа сообщения.
        /// Для ФТ - 24 или 30 часов.
        /// Для ФЦ - 9 или 6 часов.
        /// </summary>
        private static void CheckPeriodWithType()
        {
            // Without a communication centre header the period length cannot be matched to a
            // message type.
            if (_parserResult.HeaderCommunicationCenter == string.Empty)
            {
                return;
            }

            // Amended messages may have any period length.
            if (_parserResult.Type.Contains("AMD"))
            {
                return;
            }

            // Null when either end could not be parsed; then no length check is done.
            double? periodInHours = (_to - _from)?.TotalHours;
            if (periodInHours == null)
            {
                return;
            }
            switch (_parserResult.HeaderType)
            {
                case "ФТ":
                    CheckFtMsg((double)periodInHours);
                    break;
                case "ФЦ":
                    CheckFcMsg((double)periodInHours);
                    break;
            }
        }

        /// <summary>
        /// Периоды действия ФТ-сообщений не должны превышать 24 или 30 часов (для репатрианта)
        /// </summary>
        private static void CheckFtMsg(double periodInHours)
        {
            // Lengths must match exactly: 24 or 30 hours pass, but 12 or 25 give TafIncorrectForecastPeriodWithTypeFt.
            if (periodInHours == 24 || periodInHours == 30)
            {
                return;
            }

            AddError(_groupString, ErrorCode.TafIncorrectForecastPeriodWithTypeFt);
        }

        /// <summary>
        /// Периоды действия ФЦ-сообщений не должны превышать 9 часов
        /// </summary>
        private static void CheckFcMsg(double periodInHours)
        {
            if (periodInHours == 9)
            {
                return;
            }

            // For UNAU only, a 6-hour period is accepted as well as 9.
            if (_parserResult.IndexIcao == "UNAU" && periodInHours == 6)
            {
                return;
            }

            AddError(_groupString, ErrorCode.TafIncorrectForecastPeriodWithTypeFc);
        }

        /// <summary>
        /// Проверка: если период действия не равен 24 часам, время окончания периода
        /// должно относиться к текущему дню
        /// </summary>
        private static void CheckCurrentDateTimeEqualCurrentDay()
        {
            if (_from == null || _to == null)
            {
                return;
            }

            // A 24-hour period may end on the next day, so the end date is not checked.
            if ((_to - _from)?.TotalHours == 24)
            {
                return;
            }

            if (_to != null)
            {
                DateRules.DateTimeIsToday(_parserResult, _groupString, (DateTime) _to, true, true);
            }
        }

        /// <summary>
        /// Добавляет ошибку в коллекцию в объекте parserResult.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            int indexOf = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            _parserResult.Errors.Add(new ErrorInfo(text, indexOf, code));
        }
    }
}
