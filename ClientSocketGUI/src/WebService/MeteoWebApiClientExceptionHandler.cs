/*
 * Wraps another IWebApiClient and turns selected HTTP failure statuses into exceptions, leaving
 * every other response to the caller. Each request method builds a lambda that calls the same
 * method on the wrapped client and hands it to HandleInvoke, which awaits it and inspects the
 * status code. For 404, 0, 401, 403, 400 and 500, GenerateException writes a trace error and
 * throws WebApiClientException; any other status, 402 included, is returned unchanged. BaseUrl and
 * UrlType read and write straight through to the wrapped client, so this object and the wrapped
 * client always agree on them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;
using Meteo.Application.DTO;
using Meteo.Domain.Model;
using RestSharp;

namespace ClientSocketGUI.WebService
{
    public class MeteoWebApiClientExceptionHandler : IWebApiClient
    {
        /// <summary>
        /// All requests and both properties are delegated here; the constructor does no null check,
        /// so a null client only fails, with NullReferenceException, on the first property read or
        /// request.
        /// </summary>
        private readonly IWebApiClient _innerApiClient;

        public MeteoWebApiClientExceptionHandler(IWebApiClient innerApiClient)
        {
            _innerApiClient = innerApiClient;
        }

        /// <summary>
        /// Runs the deferred request and decides from its status code whether to throw; it has no
        /// try/catch, so any exception the wrapped client throws itself passes through unchanged.
        /// Example: a 404 response throws with a message naming BaseUrl and ResponseUri, while a
        /// 200 or 409 response comes back as is.
        /// </summary>
        private async Task<IRestResponse<TOutput>> HandleInvoke<TOutput>(Func<Task<IRestResponse<TOutput>>>func)
        {
            // ConfigureAwait(false) lets the status check resume on any thread, since it only
            // reads the response and touches no caller context.
            var restResponse = await func().ConfigureAwait(false);
            switch (restResponse.StatusCode)
            {
                case HttpStatusCode.NotFound:
                    {
                        GenerateException(restResponse,
                            $"404. Сервер {_innerApiClient.BaseUrl} недоступен либо запрашиваемое api({restResponse.ResponseUri}) не найдено");
                        break;
                    }
                // A status of 0 means no HTTP status was received, as when the host cannot be
                // reached, so only BaseUrl is reported.
                case 0:
                    {
                        GenerateException(restResponse, $"Сервер {_innerApiClient.BaseUrl} недоступен");
                        break;
                    }
                // 401 and 403 get separate messages so the user can tell a missing key from a
                // rejected one; both still throw.
                case HttpStatusCode.Unauthorized:
                    {
                        GenerateException(restResponse, "Отсутствует ключ??");
                        break;
                    }
                case HttpStatusCode.Forbidden:
                    {
                        GenerateException(restResponse, "Неверный ключ");
                        break;
                    }
                case HttpStatusCode.BadRequest:
                    {
                        GenerateException(restResponse, "Неверный адрес, сервер недоступен или нужно обновить программу");
                        break;
                    }
                // 402 is not treated as a failure here: the break leads to the final return, so
                // callers get the response and must check StatusCode themselves.
                case HttpStatusCode.PaymentRequired:
                    {
                        break;
                    }
                case HttpStatusCode.InternalServerError:
                    {
                        GenerateException(restResponse, "Внутренняя ошибка сервера.");
                        break;
                    }
                // Covers every status not listed above, such as 200, 204 or 503, which all return
                // without tracing or throwing.
                default:
                    {
                        //не считаем ошибкой случаи, когда 
                        //нет данных
                        return restResponse;
                    }
            }
            // Reached only from the 402 case, because each other case either throws or returns
            // earlier.
            return restResponse;
        }

        /// <summary>
        /// Logs the message together with RestSharp's ErrorMessage through Trace, then throws; it
        /// never returns normally, so control never continues into the break that follows each
        /// call.
        /// </summary>
        private static void GenerateException(IRestResponse response, string text)
        {
            Trace.TraceError($"Ошибка при выполнении запроса {text} Внутренее сообщение:{response.ErrorMessage} ");
            // The exception carries the original status code, letting callers branch on it rather
            // than parse the localized text.
            throw new WebApiClientException(response.StatusCode, text);
        }

        #region Implementation of IWebApiClient

        public string BaseUrl => _innerApiClient.BaseUrl;
        public UrlType UrlType
        {
            get => _innerApiClient.UrlType;
            // Setting UrlType here changes the wrapped client's value, since no copy is kept in
            // this class.
            set => _innerApiClient.UrlType = value;
        }

        #endregion

        /// <summary>
        /// Each request method follows this shape: the lambda defers the wrapped call so
        /// HandleInvoke can start it and inspect the response before the caller sees it.
        /// </summary>
        public async Task<IRestResponse<List<AirepHeaderDto>>> GetAirepHeaders()
        {
            return await HandleInvoke<List<AirepHeaderDto>>(async () =>
            {
                // Without ConfigureAwait(false) on this and the outer await, continuations resume
                // on a captured synchronization context if the caller has one, such as a UI
                // thread.
                return await _innerApiClient.GetAirepHeaders();
            });
        }

        public async Task<IRestResponse<long>> AddAirepHeader(AirepHeaderDto airepHeader)
        {
            return await HandleInvoke<long>(async () =>
            {
                return await _innerApiClient.AddAirepHeader(airepHeader);
            });
        }

        public async Task<IRestResponse<long>> UpdateAirepHeader(AirepHeaderDto airepHeader)
        {
            return await HandleInvoke<long>(async () =>
            {
                return await _innerApiClient.UpdateAirepHeader(airepHeader);
            });
        }

        public async Task<IRestResponse<long>> DeleteAirepHeader(long airepHeaderId)
        {
            return await HandleInvoke<long>(async () =>
            {
                return await _innerApiClient.DeleteAirepHeader(airepHeaderId);
            });
        }

        public async Task<IRestResponse<List<LastMessageDto>>> GetLastMessage(LastMessageQuery messageQuery)
        {
            return await HandleInvoke<List<LastMessageDto>>(async () =>
            {
                return await _innerApiClient.GetLastMessage(messageQuery);
            });
        }

        public async Task<IRestResponse<List<MessageDto>>> GetAireps(DateTime validFrom, DateTime validTo)
        {
            return await HandleInvoke<List<MessageDto>>(async () =>
            {
                return await _innerApiClient.GetAireps(validFrom, validTo);
            });
        }

        public async Task<IRestResponse<List<MessageDto>>> GetSigmets(DateTime validFrom, DateTime validTo)
        {
            return await HandleInvoke<List<MessageDto>>(async () =>
            {
                return await _innerApiClient.GetSigmets(validFrom, validTo);
            });
        }

        public async Task<IRestResponse<List<MessageDto>>> GetUnprocessedMessages(string filterText, DateTime validFrom, DateTime validTo)
        {
            return await HandleInvoke<List<MessageDto>>(async () =>
            {
                return await _innerApiClient.GetUnprocessedMessages(filterText, validFrom, validTo);
            });
        }

        public async Task<IRestResponse<List<RawMessage>>> GetUnprocessedMessagesRaw(
            string filterText,
            DateTime validFrom,
            DateTime validTo,
            string unimasKey)
        {
            return await HandleInvoke<List<RawMessage>>(async () =>
            {
                return await _innerApiClient.GetUnprocessedMessagesRaw(filterText, validFrom, validTo, unimasKey);
            });
        }

        /// <summary>
        /// All nine filter arguments are forwarded in the same order; this layer does not interpret
        /// amount or the flags.
        /// </summary>
        public async Task<IRestResponse<List<MessageDto>>> GetMessages(
            string types,
            string addresses,
            string filterText,
            DateTime validFrom,
            DateTime validTo,
            int amount,
            bool includeFirstLine,
            bool isGlobalArchiveMode,
            bool includeRemoved)
        {
            return await HandleInvoke<List<MessageDto>>(async () =>
            {
                return await _innerApiClient.GetMessages(types, addresses, filterText, validFrom, validTo, amount, includeFirstLine, isGlobalArchiveMode, includeRemoved);
            });
        }

        public async Task<IRestResponse<List<Msg>>> GetDbMessages(
            string types,
            string addresses,
            string filterText,
            DateTime validFrom,
            DateTime validTo,
            int amount,
            bool isGlobalArchiveMode,
            bool includeRemoved)
        {
            return await HandleInvoke<List<Msg>>(async () =>
            {
                return await _innerApiClient.GetDbMessages(types, addresses, filterText, validFrom, validTo, amount, isGlobalArchiveMode, includeRemoved);
            });
        }

        public async Task<IRestResponse<int>> UpdateMsgIsRemovedState(int id, NewMessageStateDto dto)
        {
            return await HandleInvoke<int>(async () =>
            {
                return await _innerApiClient.UpdateMsgIsRemovedState(id, dto);
            });
        }

        public async Task<IRestResponse<int>> CreateFlightRulesReport(FlightRulesReport report)
        {
            return await HandleInvoke<int>(async () =>
            {
                return await _innerApiClient.CreateFlightRulesReport(report);
            });
        }
        public async Task<IRestResponse<int>> UpdateFlightRulesReport(FlightRulesReport report)
        {
            return await HandleInvoke<int>(async () =>
            {
                return await _innerApiClient.UpdateFlightRulesReport(report);
            });
        }

        public async Task<IRestResponse<List<FlightRulesReport>>> GetFlightRulesReports(DateTime dateFrom, DateTime dateTo)
        {
            return await HandleInvoke<List<FlightRulesReport>>(async () =>
            {
                return await _innerApiClient.GetFlightRulesReports(dateFrom, dateTo);
            });
        }

        /// <summary>
        /// The only method here that uses ConfigureAwait(false) on both the inner and outer awaits,
        /// so none of its continuations wait for the caller's context.
        /// </summary>
        public async Task<IRestResponse<FlightRulesReport>> GetFlightRulesReport(int reportId)
        {
            return await HandleInvoke<FlightRulesReport>(async () =>
            {
                return await _innerApiClient.GetFlightRulesReport(reportId).ConfigureAwait(false);
            }).ConfigureAwait(false);
        }

        public async Task<IRestResponse<List<MessageDto>>> GetFlightRulesReportPppForecasts(string airportCodes)
        {
            return await HandleInvoke<List<MessageDto>>(async () =>
            {
                return await _innerApiClient.GetFlightRulesReportPppForecasts(airportCodes);
            });
        }

        /// <summary>
        /// Both string arguments pass through unchanged; any list formatting in them is left to the
        /// wrapped client.
        /// </summary>
        public async Task<IRestResponse<List<MessageDto>>> GetFlightRulesReportPvpForecasts(string gametRegions, string airportCodes)
        {
            return await HandleInvoke<List<MessageDto>>(async () =>
            {
                return await _innerApiClient.GetFlightRulesReportPvpForecasts(gametRegions, airportCodes);
            });
        }
    }
}
