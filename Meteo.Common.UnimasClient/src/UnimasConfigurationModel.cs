namespace Meteo.Common.UnimasClient
{
    /// <summary>
    /// Address, port and timeout (milliseconds) of a message-switch channel.
    /// </summary>
    public class UnimasConfigurationModel
    {
        public UnimasConfigurationModel(string unimasIpAddress, int unimasPort, int unimasTimeout)
        {
            UnimasIpAddress = unimasIpAddress;
            UnimasPort = unimasPort;
            UnimasTimeout = unimasTimeout;
        }

        public string UnimasIpAddress { get; }

        public int UnimasPort { get; }

        public int UnimasTimeout { get; }
    }
}
