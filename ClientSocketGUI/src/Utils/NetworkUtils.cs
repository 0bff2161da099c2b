/*
 * Returns the local IPv4 address for the adapter given by the ExternalNetworkAdapterMac setting;
 * any exception from the lookup is written to the trace log and an empty string is returned
 * instead.
 */
using System;
using System.Diagnostics;

namespace ClientSocketGUI.Utils
{
    public static class NetworkUtils
    {
        public static string GetIpAddress()
        {
            var retVal = string.Empty;
            try
            {
                retVal = NetworkHelper.GetLocalIPAddress(Properties.Settings.Default.ExternalNetworkAdapterMac);
            }
            catch (Exception exception)
            {
                Trace.TraceError(string.Format("Error during resolving IP address: {0}", exception));
            }
            return retVal;
        }
    }
}
