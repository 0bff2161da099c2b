/*
 * Connects the main window view with the message parsers and a web API client. It picks a parser
 * by meteo type, parses the text under ParseLock, and shows errors and option highlights in the
 * view. It also compares a message with the last stored message of its kind to produce chronology
 * warnings. Finally, it finds the last message number received today so that numbering can
 * continue. ParseMessage parses on a pool thread, while the two lookups parse on the caller's
 * thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AbstractParser.Enums;
using AbstractParser.Interfaces;
using AbstractParser.Rules;
using AbstractParser.Utils;
using Airep;
using AerodromeWarnings;
using ClientSocketGUI.Enums;
using ClientSocketGUI.MainForm.View;
using ClientSocketGUI.Model.Dto;
using ClientSocketGUI.WebService;
using Gamet;
using Meteo.Application.DTO;
using Meteo.Domain.Model;
using SigmetAirmet;
using Taf;
using WindShiftWarnings;

namespace ClientSocketGUI.MainForm.Presenter
{
    public class MainWindowPresenter : IMainWindowPresenter
    {
        /// <summary>
        /// The parsers keep the state of a parse in static fields, so two parses must not run at
        /// once; every parse the program runs off the UI thread, and those it may run meanwhile,
        /// take this lock.
        /// </summary>
        internal static readonly object ParseLock = new object();

        private readonly IMainWindow _view;
        private readonly IWebApiClient _webApiClient;

        public MainWindowPresenter(IMainWindow view)
        {
            _view = view;
            // This constructor builds its own web API client; the other constructor takes one as a
            // parameter.
            _webApiClient = WebApIClientUtils.CreateWebApiClient();
        }

        public MainWindowPresenter(IMainWindow view, IWebApiClient webApiClient)
        {
            _view = view;
            _webApiClient = webApiClient;
        }

        public void Run()
        {
            _view.Show();
        }

        public void ActivateWindow()
        {
            _view.Activate();
        }

        public async Task ParseMessage(MessageEventArgs e)
        {
            // In constructor mode, text that holds two or more messages is not parsed; errors are
            // only cleared.
            if (_view.CurrentEditorType == EditorType.Constructor &&
                MeteoTypeFabricMethods.HasTwoOrMoreMessages(e.Text, e.MeteoType))
            {
                _view.ClearErrors();

                return;
            }
            else if ((MeteoType.Aeronautical | MeteoType.Storm | MeteoType.Other).HasFlag(e.MeteoType))
            {
                _view.ClearErrors();

                return;
            }

            var parser = GetParserByMeteoType(e.MeteoType);
            _view.ClearErrors();
            // Errors are cleared before the await, so stale errors vanish while the parse runs off
            // the UI thread.
            var result = await Task.Run(() => { lock (ParseLock) return parser?.Parse(e.Text); });
            _view.Errors = result?.Errors;

            if (result?.Errors.Count > 0)
            {
                _view.HighlightErrors(result.Errors);
            }

            // Options are highlighted even when the parse found errors.
            _view.HighlightOptions(e.MeteoType, result);
        }

        public void ClearErrorList()
        {
            _view.ClearErrors();
            // Undefined with a null result resets the option highlighting.
            _view.HighlightOptions(MeteoType.Undefined, null);
        }

        public async Task<string> CheckChronologyError(MessageEventArgs e)
        {
            // Only TAF, SIGMET, AIRMET, aerodrome warnings and wind-shift warnings are checked.
            // Other types give an empty string, and so does a missing last message.
            if (!(MeteoType.Taf | MeteoType.Sigmet | MeteoType.Airmet | MeteoType.AerodromeWarning |
                  MeteoType.WindShiftWarning).HasFlag(e.MeteoType))
            {
                return string.Empty;
            }

            var parser = GetParserByMeteoType(e.MeteoType);
            AbstractParser.ParserResult result;
            // This parse runs on the calling thread, holding ParseLock, before the web request is
            // sent.
            lock (ParseLock) result = parser.Parse(e.Text);

            // The last stored message is looked up by the parsed ICAO index and the possible type
            // names.
            var lastMsgResponse = await _webApiClient.GetLastMessage(new LastMessageQuery()
            {
                IndexIcao = result.IndexIcao, PossibleNameType = result.PossibleNameType
            });

            var lastMessage = lastMsgResponse.Data.FirstOrDefault();

            // TAF results are cast to IHaveCorrectionMark and compared on text alone. Other types
            // are cast to ISpecificForecast and also pass the receive time. A result lacking the
            // interface makes the cast throw.
            if (e.MeteoType == MeteoType.Taf)
            {
                return lastMessage?.Text == null
                    ? string.Empty
                    : ChronologyRules.Rule((IHaveCorrectionMark)result, lastMessage.Text);
            }

            return lastMessage?.Text == null
                ? string.Empty
                : ChronologyRules.Rule((ISpecificForecast)result, lastMessage.Text, lastMessage.ReceiveTimeStamp);
        }

        public async Task<Tuple<string, int>> UpdateMessageNumber(MessageEventArgs e, int maxMsgValidDuration)
        {
            // Returns null for types without message numbers and for text without a MessageNumber.
            // Otherwise it returns the search prefix paired with the last number, where 0 means
            // numbering starts over.
            if (!(MeteoType.Sigmet | MeteoType.Airmet | MeteoType.AerodromeWarning |
                  MeteoType.WindShiftWarning).HasFlag(e.MeteoType))
            {
                return null;
            }

            var parser = GetParserByMeteoType(e.MeteoType);
            AbstractParser.ParserResult parserResult;
            lock (ParseLock) parserResult = parser.Parse(e.Text);
            var result = (ISpecificForecast)parserResult;

            if (string.IsNullOrEmpty(result.MessageNumber))
            {
                return null;
            }

            var currentDatetime = DateTime.UtcNow;
            // The window reaches back maxMsgValidDuration hours from the current UTC time. For
            // example, 4 covers the last four hours. Amount 1 requests only one message.
            var fromDatetime = currentDatetime.AddHours(-1 * maxMsgValidDuration);

            var queryParameters = new QueryParameters()
            {
                Amount = 1,
                DateFrom = fromDatetime,
                Addresses = parserResult.IndexIcao,
                Types = parserResult.PossibleNameType.First(),
            };

            // FilterText, DateTo and the two flags are never set. An unset DateTo goes out as
            // DateTime.MinValue through GetValueOrDefault.
            var lastMsgResponse = await _webApiClient.GetDbMessages(queryParameters.Types, queryParameters.Addresses,
                queryParameters.FilterText,
                queryParameters.DateFrom.GetValueOrDefault(),
                queryParameters.DateTo.GetValueOrDefault(),
                queryParameters.Amount, queryParameters.IsGlobalArchiveMode, queryParameters.IsIncludeRemoved);

            var lastMessage = lastMsgResponse.Data.FirstOrDefault();

            if (lastMessage == null)
            {
                // No message in the window counts as number 0.
                return new Tuple<string, int>(result.StringToFindMessageNumber, 0);
            }

            // The pattern is the prefix, an optional space and then digits. For a prefix X, both
            // "X 3" and "X3" capture 3. The prefix is placed into the pattern as is, so any regex
            // characters in it act as syntax.
            var regex = new System.Text.RegularExpressions.Regex(
                result.StringToFindMessageNumber + " ?(\\d+)",
                System.Text.RegularExpressions.RegexOptions.Compiled);
            var match = regex.Match(lastMessage.Text);

            if (match.Groups.Count == 1)
            {
                return null;
            }

            // A last message whose day or month differs from the current UTC date restarts
            // numbering at 0. The year is not compared.
            if (lastMessage.ReceiveTimeStamp.Day != currentDatetime.Day ||
                lastMessage.ReceiveTimeStamp.Month != currentDatetime.Month)
            {
                return new Tuple<string, int>(result.StringToFindMessageNumber, 0);
            }

            // int.Parse throws on a captured digit run that is too large for int.
            var lastMessageNumber = int.Parse(match.Groups[1].Value);

            return new Tuple<string, int>(result.StringToFindMessageNumber, lastMessageNumber);
        }

        public static IParse GetParserByMeteoType(MeteoType type)
        {
            IParse parser;

            // Each call constructs a new parser. Any type not listed falls back to EmptyParser, so
            // the method never returns null.
            switch (type)
            {
                case MeteoType.Metar:
                    parser = new Metar.MetarParser();
                    break;
                case MeteoType.Taf:
                    parser = new TafParser();
                    break;
                case MeteoType.Gamet:
                    parser = new GametParser();
                    break;
                case MeteoType.Sigmet:
                    parser = new SigmetParser();
                    break;
                case MeteoType.Airmet:
                    parser = new AirmetParser();
                    break;
                case MeteoType.AerodromeWarning:
                    parser = new AerodromeWarningsParser();
                    break;
                case MeteoType.WindShiftWarning:
                    parser = new WindShiftWarningParser();
                    break;
                case MeteoType.Airep:
                    parser = new AirepParser();
                    break;
                default:
                    parser = new AbstractParser.EmptyParser.EmptyParser();
                    break;
            }

            return parser;
        }
    }
}
