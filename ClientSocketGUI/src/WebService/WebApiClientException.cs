/*
 * An exception that keeps an HttpStatusCode, readable through HttpCode, alongside its message.
 */
using System;
using System.Net;

namespace ClientSocketGUI.WebService
{
    public class WebApiClientException : Exception
    {
        public WebApiClientException(HttpStatusCode httpCode, string message) : base(message)
        {
            HttpCode = httpCode;
        }

        public HttpStatusCode HttpCode { get; }
    }
}
