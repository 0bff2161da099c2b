/*
 * Helpers for the web API client: building the layered client, preparing a FlightRulesReport for
 * sending, and choosing the service address from application settings.
 */
using System;
using System.Linq;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Utils;
using Meteo.Domain.Model;

namespace ClientSocketGUI.WebService
{
    public static class WebApIClientUtils
    {
        /// <summary>
        /// MeteoWebApiClient is the innermost layer, wrapped first by
        /// MeteoWebApiClientExceptionHandler and then by MeteoWebApiUrlHandler, which is what
        /// callers receive.
        /// </summary>
        public static IWebApiClient CreateWebApiClient() => 
            new MeteoWebApiUrlHandler(new MeteoWebApiClientExceptionHandler(new MeteoWebApiClient()));

        public static void ReduceCircularTree(FlightRulesReport report)
        {
            // Clears Report on every forecast and map so the children hold no report reference
            // when serialized. The lists are replaced with new ones holding the same objects.
            report.ReportForecasts = report.ReportForecasts.Select(u => {
                u.Report = null;
                return u; }).ToList();
            report.Maps = report.Maps.Select(u => {
                u.Report = null;
                return u;
            }).ToList();
        }

        public static void SetIpAddress(FlightRulesReport report)
        {
            // Fills in the address only when the report has none, so an address set by the caller
            // is kept.
            if (string.IsNullOrEmpty(report.IpAddress))
            {
                report.IpAddress = NetworkUtils.GetIpAddress();
            }
        }

        public static string GetUrlByType(UrlType type)
        {
            switch (type)
            {
                case UrlType.Public:
                    return Settings.Default.WebServiceAddress;
                case UrlType.Inner:
                    return Settings.Default.InnerWebServiceAddress;
                default:
                    // Any UrlType other than Public and Inner is rejected.
                    throw new InvalidOperationException();
            }
        }

        public static UrlType CurrentType
        {
            get
            {
                // Read from settings on every access, so a changed UseInnerUrl setting takes
                // effect right away.
                return Settings.Default.UseInnerUrl ? UrlType.Inner : UrlType.Public;
            }
        }
    }
}
