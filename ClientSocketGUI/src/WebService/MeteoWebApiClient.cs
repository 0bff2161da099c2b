/*
 * A typed RestSharp client for the meteo web service. Each async method builds a RestRequest on
 * one of three resource paths, adds query parameters or a body, and returns the raw IRestResponse
 * without checking its status. The base address comes from WebApIClientUtils.GetUrlByType for the
 * settable UrlType, and a new RestClient is built on every access, so a change to UrlType applies
 * to the next request. Dates are sent in invariant-culture format and flags through bool.ToString
 * ("True"/"False"), so they do not depend on the user's regional settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Meteo.Application.DTO;
using Meteo.Application.Query;
using Meteo.Domain.Model;
using RestSharp;
using FlightRulesReport = Meteo.Domain.Model.FlightRulesReport;

namespace ClientSocketGUI.WebService
{
    public class MeteoWebApiClient : IWebApiClient
    {
        /// <summary>
        /// Read each time Client is built. Any value other than Public or Inner makes GetUrlByType
        /// throw InvalidOperationException.
        /// </summary>
        public UrlType UrlType { get; set; }
        /// <summary>
        /// An expression-bodied property, so every access creates a new RestClient that uses the
        /// system default proxy. The certificate callback accepts the server certificate only when
        /// SslPolicyErrors is None.
        /// </summary>
        private RestClient Client => new RestClient
                                     {
                                         BaseUrl = new Uri(WebApIClientUtils.GetUrlByType(UrlType)),
                                         Proxy = WebRequest.DefaultWebProxy,
                                         RemoteCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None
                                     };
        /// <summary>
        /// Builds a client only to report its address, so the result always reflects the current
        /// UrlType.
        /// </summary>
        public string BaseUrl => Client.BaseUrl.ToString();

        private const string AirepHeaders = "AirepHeaders";
        /// <summary>
        /// A GET on the collection path returns every header as a list.
        /// </summary>
        public async Task<IRestResponse<List<AirepHeaderDto>>> GetAirepHeaders()
        {
            var request = new RestRequest($"/{AirepHeaders}");
            return await Client.ExecuteTaskAsync<List<AirepHeaderDto>>(request);
        }

        public async Task<IRestResponse<long>> AddAirepHeader(AirepHeaderDto airepHeader)
        {
            var request = new RestRequest($"/{AirepHeaders}", Method.POST);
            request.AddJsonBody(airepHeader);
            return await Client.ExecuteTaskAsync<long>(request);
        }


        public async Task<IRestResponse<long>> UpdateAirepHeader(AirepHeaderDto airepHeader)
        {
            // The id in the URL comes from the DTO, which is also sent as the JSON body.
            var request = new RestRequest($"/{AirepHeaders}/{airepHeader.Id}", Method.PUT);
            request.AddJsonBody(airepHeader);
            return await Client.ExecuteTaskAsync<long>(request);
        }

        public async Task<IRestResponse<long>> DeleteAirepHeader(long airepHeaderId)
        {
            var request = new RestRequest($"/{AirepHeaders}/{airepHeaderId}", Method.DELETE);
            return await Client.ExecuteTaskAsync<long>(request);
        }

        private const string Messages = "Messages";
        /// <summary>
        /// Joins PossibleNameType with single spaces, for example ["A","B","C"] to "A B C". Amount
        /// is fixed at 1, main work mode is used, and removed messages are excluded.
        /// </summary>
        public async Task<IRestResponse<List<LastMessageDto>>> GetLastMessage(LastMessageQuery messageQuery)
        {
            var possibleNameType = string.Empty;
            foreach (var possibleType in messageQuery.PossibleNameType)
            {
                possibleNameType += possibleType;
                if (possibleType != messageQuery.PossibleNameType.LastOrDefault())
                {
                    possibleNameType += " ";
                }
            }

            // Uses the same DbObjects endpoint as GetDbMessages but deserializes into
            // LastMessageDto.
            var request = new RestRequest($"/{Messages}/DbObjects");
            request.AddQueryParameter("Types", possibleNameType);
            request.AddQueryParameter("Address", messageQuery.IndexIcao);
            request.AddQueryParameter("Amount", 1.ToString());
            request.AddQueryParameter("QueryMode", QueryMode.MainWorkMode.ToString());
            request.AddQueryParameter("IncludeRemoved", false.ToString());

            return await Client.ExecuteTaskAsync<List<LastMessageDto>>(request);
        }

        public async Task<IRestResponse<List<MessageDto>>> GetAireps(DateTime validFrom, DateTime validTo)
        {
            var request = new RestRequest($"/{Messages}/Aireps");
            // Invariant-culture formatting keeps the date text the same on every client machine.
            request.AddQueryParameter("ValidFrom", validFrom.ToString(CultureInfo.InvariantCulture));
            request.AddQueryParameter("ValidTo", validTo.ToString(CultureInfo.InvariantCulture));
            return await Client.ExecuteTaskAsync<List<MessageDto>>(request);
        }

        public async Task<IRestResponse<List<MessageDto>>> GetSigmets(DateTime validFrom, DateTime validTo)
        {
            var request = new RestRequest($"/{Messages}/Sigmets");
            request.AddQueryParameter("ValidFrom", validFrom.ToString(CultureInfo.InvariantCulture));
            request.AddQueryParameter("ValidTo", validTo.ToString(CultureInfo.InvariantCulture));
            return await Client.ExecuteTaskAsync<List<MessageDto>>(request);
        }

        public async Task<IRestResponse<List<MessageDto>>> GetUnprocessedMessages(string filterText, DateTime validFrom, DateTime validTo)
        {
            var request = new RestRequest($"/{Messages}/Unprocessed");
            request.AddQueryParameter("FilterText", filterText);
            request.AddQueryParameter("ValidFrom", validFrom.ToString(CultureInfo.InvariantCulture));
            request.AddQueryParameter("ValidTo", validTo.ToString(CultureInfo.InvariantCulture));
            return await Client.ExecuteTaskAsync<List<MessageDto>>(request);
        }

        /// <summary>
        /// Like GetUnprocessedMessages but on the RawUnprocessed path, with an extra UnimasKey
        /// parameter and RawMessage results.
        /// </summary>
        public async Task<IRestResponse<List<RawMessage>>> GetUnprocessedMessagesRaw(string filterText, DateTime validFrom, DateTime validTo, string unimasKey)
        {
            var request = new RestRequest($"/{Messages}/RawUnprocessed");
            request.AddQueryParameter("FilterText", filterText);
            request.AddQueryParameter("UnimasKey", unimasKey);
            request.AddQueryParameter("ValidFrom", validFrom.ToString(CultureInfo.InvariantCulture));
            request.AddQueryParameter("ValidTo", validTo.ToString(CultureInfo.InvariantCulture));
            return await Client.ExecuteTaskAsync<List<RawMessage>>(request);
        }

        public async Task<IRestResponse<List<MessageDto>>> GetMessages(string types,
                                                           string addresses,
                                                           string filterText,
                                                           DateTime validFrom,
                                                           DateTime validTo,
                                                           int amount,
                                                           bool includeFirstLine,
                                                           bool isGlobalArchiveMode,
                                                           bool includeRemoved)
        {
            // The archive flag selects QueryMode.Archive; otherwise the main work mode is used.
            // The enum name is sent as text.
            var queryMode = isGlobalArchiveMode ? QueryMode.Archive : QueryMode.MainWorkMode;

            var request = new RestRequest($"/{Messages}/");
            request.AddQueryParameter("Types", types);
            request.AddQueryParameter("Address", addresses);
            request.AddQueryParameter("Text", filterText);
            request.AddQueryParameter("Amount", amount.ToString());
            // IncludeFirstLine is sent only by this method; GetDbMessages below has the same
            // filters without it.
            request.AddQueryParameter("IncludeFirstLine", includeFirstLine.ToString());
            request.AddQueryParameter("QueryMode", queryMode.ToString());
            request.AddQueryParameter("IncludeRemoved", includeRemoved.ToString());
            request.AddQueryParameter("ValidFrom", validFrom.ToString(CultureInfo.InvariantCulture));
            request.AddQueryParameter("ValidTo", validTo.ToString(CultureInfo.InvariantCulture));
            return await Client.ExecuteTaskAsync<List<MessageDto>>(request);
        }

        public async Task<IRestResponse<List<Msg>>> GetDbMessages(string types,
                                                              string addresses,
                                                              string filterText,
                                                              DateTime validFrom,
                                                              DateTime validTo,
                                                              int amount,
                                                              bool isGlobalArchiveMode,
                                                              bool includeRemoved)
        {
            var queryMode = isGlobalArchiveMode ? QueryMode.Archive : QueryMode.MainWorkMode;

            // Takes the same filters as GetMessages but targets DbObjects and returns Msg entities
            // instead of DTOs.
            var request = new RestRequest($"/{Messages}/DbObjects");
            request.AddQueryParameter("Types", types);
            request.AddQueryParameter("Address", addresses);
            request.AddQueryParameter("Text", filterText);
            request.AddQueryParameter("Amount", amount.ToString());
            request.AddQueryParameter("QueryMode", queryMode.ToString());
            request.AddQueryParameter("IncludeRemoved", includeRemoved.ToString());
            request.AddQueryParameter("ValidFrom", validFrom.ToString(CultureInfo.InvariantCulture));
            request.AddQueryParameter("ValidTo", validTo.ToString(CultureInfo.InvariantCulture));
            return await Client.ExecuteTaskAsync<List<Msg>>(request);
        }

        public async Task<IRestResponse<int>> UpdateMsgIsRemovedState(int id, NewMessageStateDto newMessageState)
        {
            var request = new RestRequest($"/{Messages}/State/{id}", Method.PUT);
            // Unlike the JSON bodies elsewhere, AddObject sends the DTO's public properties as
            // separate request parameters.
            request.AddObject(newMessageState);
            return await Client.ExecuteTaskAsync<int>(request);
        }

        private const string FlightRulesReports = "FlightRulesReports";
        public async Task<IRestResponse<int>> CreateFlightRulesReport(FlightRulesReport report)
        {
            var request = new RestRequest($"/{FlightRulesReports}", Method.POST);
            // Both helpers change the caller's report before the body is attached: an empty
            // IpAddress is filled in, and the Report reference on each forecast and map is
            // cleared.
            WebApIClientUtils.SetIpAddress(report);
            WebApIClientUtils.ReduceCircularTree(report);
            request.AddJsonBody(report);
            return await Client.ExecuteTaskAsync<int>(request);
        }

        public async Task<IRestResponse<int>> UpdateFlightRulesReport(FlightRulesReport report)
        {
            // The id in the URL comes from report.Id; the same preparation as in create is applied
            // to the body.
            var request = new RestRequest($"/{FlightRulesReports}/{report.Id}", Method.PUT);
            WebApIClientUtils.SetIpAddress(report);
            WebApIClientUtils.ReduceCircularTree(report);
            request.AddJsonBody(report);
            return await Client.ExecuteTaskAsync<int>(request);
        }

        public async Task<IRestResponse<List<FlightRulesReport>>> GetFlightRulesReports(DateTime validFrom, DateTime validTo)
        {
            var request = new RestRequest($"/{FlightRulesReports}");
            request.AddQueryParameter("ValidFrom", validFrom.ToString(CultureInfo.InvariantCulture));
            request.AddQueryParameter("ValidTo", validTo.ToString(CultureInfo.InvariantCulture));
            return await Client.ExecuteTaskAsync<List<FlightRulesReport>>(request);
        }

        public async Task<IRestResponse<FlightRulesReport>> GetFlightRulesReport(int reportId)
        {
            var request = new RestRequest($"/{FlightRulesReports}/{reportId}");
            // ConfigureAwait(false) affects only the rest of this method, which just returns the
            // result. A caller's own await still resumes on its own context.
            var result = await Client.ExecuteTaskAsync<FlightRulesReport>(request).ConfigureAwait(false); ;
            return result;
        }

        public async Task<IRestResponse<List<MessageDto>>> GetFlightRulesReportPppForecasts(string airportCodes)
        {
            var request = new RestRequest($"/{FlightRulesReports}/PppForecasts");
            // AirportCodes is passed through as one string; its format is left to the caller.
            request.AddQueryParameter("AirportCodes", airportCodes);
            return await Client.ExecuteTaskAsync<List<MessageDto>>(request);
        }

        public async Task<IRestResponse<List<MessageDto>>> GetFlightRulesReportPvpForecasts(string gametRegions, string airportCodes)
        {
            var request = new RestRequest($"/{FlightRulesReports}/PvpForecasts");
            // GametRegions and AirportCodes are each sent as one string, unchanged.
            request.AddQueryParameter("GametRegions", gametRegions);
            request.AddQueryParameter("AirportCodes", airportCodes);
            return await Client.ExecuteTaskAsync<List<MessageDto>>(request);
        }
    }
}
