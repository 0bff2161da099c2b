/*
 * Forwards every IWebApiClient call to a wrapped client, after setting that client's UrlType once
 * from WebApIClientUtils.CurrentType at construction. Each request method wraps the matching call
 * on the wrapped client in a lambda and passes it to HandleInvoke, which receives the deferred
 * call and its result type. BaseUrl and UrlType read and write straight through to the wrapped
 * client.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Meteo.Application.DTO;
using Meteo.Domain.Model;
using RestSharp;

namespace ClientSocketGUI.WebService
{
    public partial class MeteoWebApiUrlHandler : IWebApiClient
    {
        /// <summary>
        /// The client every request is delegated to; it is also mutated by the constructor, so any
        /// other holder of the same instance sees the new UrlType.
        /// </summary>
        private readonly IWebApiClient _innerApiClient;

        /// <summary>
        /// Assigning UrlType on the argument fails with NullReferenceException if innerApiClient is
        /// null, so construction rejects a null client at once.
        /// </summary>
        public MeteoWebApiUrlHandler(IWebApiClient innerApiClient)
        {
            _innerApiClient = innerApiClient;
            // CurrentType is read only here; a later change to it reaches the wrapped client only
            // if someone sets UrlType on this object or on the wrapped one.
            _innerApiClient.UrlType = WebApIClientUtils.CurrentType;
        }

        #region Implementation of IWebApiClient

        /// <summary>
        /// Not stored locally, so it always reflects the wrapped client's current value.
        /// </summary>
        public string BaseUrl => _innerApiClient.BaseUrl;
        public UrlType UrlType
        {
            get => _innerApiClient.UrlType;
            // Writes through to the wrapped client, overriding the value chosen in the
            // constructor.
            set => _innerApiClient.UrlType = value;
        }

        #endregion

        /// <summary>
        /// Получить шапки всех Airep
        /// </summary>
        /// <returns>Шапки Airep</returns>         
        public async Task<IRestResponse<List<AirepHeaderDto>>> GetAirepHeaders()
        {
            return await HandleInvoke<List<AirepHeaderDto>>(async () =>
            {
                return await _innerApiClient.GetAirepHeaders();
            });
        }
        /// <summary>
        /// Like every request method in this class, the lambda holds the call unstarted; the inner
        /// request begins only when HandleInvoke invokes it.
        /// </summary>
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

        /// <summary>
        /// The id is captured by the lambda and forwarded as is; no check is made here for zero or
        /// negative values.
        /// </summary>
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

        /// <summary>
        /// The unimasKey string is passed on unchanged; this layer neither reads nor stores it.
        /// </summary>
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
        /// All nine arguments are forwarded in declared order, and amount and the three flags are
        /// left uninterpreted here.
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

        /// <summary>
        /// Same as GetMessages but without includeFirstLine; the remaining eight arguments pass
        /// through in order.
        /// </summary>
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

        /// <summary>
        /// The id and dto reach the wrapped client untouched.
        /// </summary>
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

        /// <summary>
        /// The date range is not checked here, so a dateFrom later than dateTo is sent on as given.
        /// </summary>
        public async Task<IRestResponse<List<FlightRulesReport>>> GetFlightRulesReports(DateTime dateFrom, DateTime dateTo)
        {
            return await HandleInvoke<List<FlightRulesReport>>(async () =>
            {
                return await _innerApiClient.GetFlightRulesReports(dateFrom, dateTo);
            });
        }

        /// <summary>
        /// ConfigureAwait(false) on both awaits means neither continuation needs the caller's
        /// synchronization context; the other methods await without it.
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
        /// Final forecast query; both string arguments pass through unchanged.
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
