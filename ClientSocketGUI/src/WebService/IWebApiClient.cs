/*
 * Asynchronous RestSharp client for the web service, where every call returns a Task of
 * IRestResponse wrapping a typed payload. Calls cover AIREP header create, read, update and
 * delete, and a last-message lookup. Message queries take a validity window. A global archive
 * query returns either DTOs or domain Msg records, and flight-rules reports support create, read
 * and update plus forecast lookups.
 */
using Meteo.Application.DTO;
using Meteo.Domain.Model;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ClientSocketGUI.WebService
{
    public enum UrlType
    {
        Public,

        Inner
    }


    public interface IWebApiClient
    {
        string BaseUrl { get; }

        UrlType UrlType { get; set; }


        #region AirepHeader

        Task<IRestResponse<List<AirepHeaderDto>>> GetAirepHeaders();
        
        Task<IRestResponse<long>> AddAirepHeader(AirepHeaderDto airepHeader);
        
        Task<IRestResponse<long>> UpdateAirepHeader(AirepHeaderDto airepHeader);
        

        /// <summary>
        /// Headers use long ids, while Msg records and flight-rules reports use int ids.
        /// </summary>
        Task<IRestResponse<long>> DeleteAirepHeader(long airepHeaderId);

        #endregion
    
        #region LastMessage

        Task<IRestResponse<List<LastMessageDto>>> GetLastMessage(LastMessageQuery messageQuery);

        #endregion

        #region Messages

        Task<IRestResponse<List<MessageDto>>> GetAireps(DateTime validFrom, DateTime validTo);

        Task<IRestResponse<List<MessageDto>>> GetSigmets(DateTime validFrom, DateTime validTo);

        Task<IRestResponse<List<MessageDto>>> GetUnprocessedMessages(string filterText, DateTime validFrom, DateTime validTo);

        /// <summary>
        /// Unlike GetUnprocessedMessages, returns RawMessage records and needs an extra unimasKey.
        /// </summary>
        Task<IRestResponse<List<RawMessage>>> GetUnprocessedMessagesRaw(string filterText, DateTime validFrom, DateTime validTo, string unimasKey);

        #endregion Messages
    
        #region GlobalMessages

        /// <summary>
        /// Types and addresses go in as single strings, not lists.
        /// </summary>
        Task<IRestResponse<List<MessageDto>>> GetMessages(
            string types,
            string addresses,
            string filterText,
            DateTime validFrom,
            DateTime validTo,
            int amount,
            bool includeFirstLine,
            bool isGlobalArchiveMode,
            bool includeRemoved);

        /// <summary>
        /// Same filters as GetMessages minus includeFirstLine, returning domain Msg objects instead
        /// of MessageDto.
        /// </summary>
        Task<IRestResponse<List<Msg>>> GetDbMessages(
            string types,
            string addresses,
            string filterText,
            DateTime validFrom,
            DateTime validTo,
            int amount,
            bool isGlobalArchiveMode,
            bool includeRemoved);
        #endregion

        #region Msg

        Task<IRestResponse<int>> UpdateMsgIsRemovedState(int id, NewMessageStateDto dto);

        #endregion

        #region FlightRulesReport

        /// <summary>
        /// Create and update send the whole report and return an int, the type GetFlightRulesReport
        /// takes.
        /// </summary>
        Task<IRestResponse<int>> CreateFlightRulesReport(FlightRulesReport report);

        Task<IRestResponse<int>> UpdateFlightRulesReport(FlightRulesReport report);

        /// <summary>
        /// Получить данные формы ПВП(ППП) за период
        /// </summary>
        Task<IRestResponse<List<FlightRulesReport>>> GetFlightRulesReports(DateTime dateFrom, DateTime dateTo);

        /// <summary>
        /// Получить данные формы ПВП(ППП) 
        /// </summary>
        Task<IRestResponse<FlightRulesReport>> GetFlightRulesReport(int reportId);

        /// <summary>
        /// Последние прогнозы по аэродромам с прочерком в поле TAF
        /// </summary>
        Task<IRestResponse<List<MessageDto>>> GetFlightRulesReportPppForecasts(string airportCodes);

        /// <summary>
        /// Unlike the PPP lookup, PVP forecasts also filter by gametRegions, passed as a string.
        /// </summary>
        Task<IRestResponse<List<MessageDto>>> GetFlightRulesReportPvpForecasts(string gametRegions, string airportCodes);

        #endregion FlightRulesReport
    }
}
