/*
 * Turns a raw message into a Msg: it drops the start-line prefix, splits off the header line and
 * the body text, reads the date from the header and chooses a parser by message type. The header
 * line's third space-separated word is the date, which is converted relative to the current UTC
 * time. The type is a fixed code when certain group markers appear anywhere in the body, and
 * otherwise the first two characters of the header line. Latin and Cyrillic look-alike codes are
 * routed to the same parser. The static MessageParser.IsServerMode is set to false on every call
 * before dispatch.
 */
namespace ClientSocketGUI.Utils
{
    using System;
    using System.Linq;
    using Meteo.Common.UnimasClient.Model;
    using Meteo.Domain.Model;

    using Meteo.Application.Exceptions;
    using Meteo.Application.Logic;
    using Meteo.Common.UnimasClient.Utils;
    
    public static class MessageParsingHelper
    {
        public static Msg ParseValidation(string text, string key)
        {
            Msg msg;
            key = key.Trim();
            if (text.StartsWith("ЗЦЗЦ") || text.StartsWith("ZCZC"))
            {
                // Six characters are cut off, covering "ZCZC" plus the next two. The rest of that
                // line is then skipped, because the body is taken from the first "\n" onward.
                text = text.Substring(6);
            }

            // This counts non-empty lines only, so blank lines do not help reach two. The second
            // entry is later read as the header line.
            var tmp = text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (tmp.Count() < 2)
            {
                return null;
            }

            // messageBody starts at the header line, and messageText starts at the line after it.
            // Null is returned when there is no further line break.
            string messageBody = text.Substring(text.IndexOf("\n", StringComparison.InvariantCulture) + 1);
            if (messageBody.IndexOf("\n", StringComparison.InvariantCulture) == -1)
            {
                return null;
            }

            string messageText = messageBody.Substring(messageBody.IndexOf("\n", StringComparison.InvariantCulture) + 1);

            var messageType = string.Empty;

            // AAXX и TTAA - так же действуют если в сообщении эти фразы встретилиись где-то на сторонах,
            // не обязательно в начале
            if (messageBody.Contains("AAXX") || messageBody.Contains("BBXX") || messageBody.Contains(
                    "CCXX") || messageBody.Contains("DDXX"))
            {
                messageType = "SI";
            }

            // This check runs after the AAXX-family check, so a body containing markers of both
            // kinds is typed "TTAA".
            if (messageBody.Contains("TTAA") || messageBody.Contains("TTBB") || messageBody.Contains("TTCC")
                || messageBody.Contains("TTDD") || messageBody.Contains("PPBB"))
            {
                messageType = "TTAA";
            }

            // определение типа сообщения
            if (string.IsNullOrEmpty(messageType))
            {
                // тип сообщения - первые 2 символа тела сообщения
                messageType = messageBody.Substring(0, 2);
            }

            // The date is the third word of the header when split on single spaces. This runs
            // outside the try, so a header with fewer than three words throws
            // IndexOutOfRangeException instead of MsgParsingException.
            var dateString = tmp[1].Split(new[] { ' ' })[2];

            DateTime? msgDate;
            try
            {
                // Any exception from the date conversion is rethrown as MsgParsingException. A
                // null result would instead fail on .Value when the Message is built.
                msgDate = dateString.GetMessageDateTime(DateTime.UtcNow);
            }
            catch (Exception)
            {
                throw new MsgParsingException("В заголовке сообщения указана неверная дата.");
            }

            var message = new Message
            {
                Key = key,
                Date = msgDate.Value,
                SendDate = msgDate.Value,
            };
            MessageParser.IsServerMode = false;

            // For example, a header line beginning "WS" goes to the SIGMET/AIRMET parser. One
            // beginning with the Cyrillic "СА" is handled like the Latin "SA".
            switch (messageType)
            {
                // Gamet
                case "FA":
                {
                    msg = MessageParser.ProcessGamet(messageBody, messageText, message);
                }

                break;

                // METAR
                case "SA":
                case "СА":
                case "SP":
                case "СП":
                {
                    msg = MetarSpeciParser.ProcessMetarSpeci(messageBody, messageText, message);
                }

                break;

                // TAF
                case "FC":
                case "FT":
                case "ФЦ":
                case "ФТ":
                {
                    msg = TafParser.ProcessTaf(messageBody, messageText, message);
                }

                break;

                // SIGMET AIRMET
                case "WS":
                case "ВС":
                case "WV":
                case "WC":
                case "БС":
                {
                    // Only this SIGMET group copies the two-letter type into the Message. The
                    // WA/ВА group below uses the same parser without it.
                    message.Type = messageType;

                    msg = SigmetAirmetParser.ProcessSigmetAirmet(messageBody, messageText, message);
                }

                break;
                case "WA":
                case "ВА":
                {
                    msg = SigmetAirmetParser.ProcessSigmetAirmet(messageBody, messageText, message);
                }

                break;

                // Варнинги по трассе
                case "WO":
                case "ВО":
                case "WW":
                case "VV":
                case "VO":
                {
                    msg = MessageParser.ProcessWarep(messageBody, messageText, message);
                }

                break;

                // Предупреждения
                case "AM":
                case "АМ":
                case "КВ":
                case "KB":
                case "СВ":
                case "CB":
                {
                    msg = MessageParser.ProcessAirportWarningAmKvSv(messageBody, messageText, message);
                }

                break;

                case "ВБ":
                case "WB":
                case "ВГ":
                case "WG":
                {
                    // The WB/WG parser also takes the Use2400InWgWbWarning setting from the
                    // application settings.
                    msg = MessageParser.ProcessAirportWarningWgWb(messageBody, messageText, message,
                        Properties.Settings.Default.Use2400InWgWbWarning);
                }

                break;

                case "НВ":
                case "NW":
                {
                    msg = MessageParser.ProcessAirportWarningNw(messageBody, messageText, message);
                }

                break;

                // Прогноз по посадке.
                case "FF":
                case "ФФ":
                {
                    msg = TrendParser.ProcessTrend(messageBody, messageText, message);
                }

                break;

                // Космическая погода
                case "FN":
                case "ФН":
                {
                    msg = SpaceParser.ProcessSpace(messageBody, messageText, message);
                }

                break;

                // AIREP & ARS
                case "UA":
                {
                    msg = AirepParser.ProcessAirep(messageBody, messageText, message);
                }

                break;

                // Служебное сообщения.
                case "АА":
                case "БА":
                case "ББ":
                {
                    msg = MessageParser.ProcessOfficialMsg(messageBody, messageText, message);
                }

                break;

                case "TTAA":
                {
                    // The list processors' results are not used here, and the caller gets an empty
                    // Msg.
                    MessageParser.ProcessTtMessagesList(messageBody, messageText, message);
                    msg = new Msg();
                }

                break;

                case "SI":
                case "СИ":
                {
                    MessageParser.ProcessAaxxList(messageBody, messageText, message);
                    msg = new Msg();
                }

                break;

                // Custom, не обрабатывается
                default:

                    // Unknown types go to the custom processor, which receives the body but not
                    // messageText.
                    msg = MessageParser.ProcessCustomMessage(messageBody, message);
                    break;
            }

            return msg;
        }
    }
}
