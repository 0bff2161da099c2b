using System;
using System.Threading.Tasks;
using RestSharp;

namespace ClientSocketGUI.WebService
{
    public partial class MeteoWebApiUrlHandler
    {
        /// <summary>
        /// Runs the forwarded call on the address type the constructor set; errors of the inner
        /// handler reach the caller unchanged.
        /// </summary>
        private async Task<IRestResponse<TOutput>> HandleInvoke<TOutput>(Func<Task<IRestResponse<TOutput>>> func)
        {
            return await func().ConfigureAwait(false);
        }
    }
}
