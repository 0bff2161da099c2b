using Meteo.Common.UnimasClient.Model;
using Meteo.Common.UnimasClient.Model.Converters;

namespace Meteo.Common.UnimasClient.Builders
{
    /// <summary>
    /// Headers of the frames without text: ACK, END and RR.
    /// </summary>
    public static class IpMsgBuilder
    {
        public static IpMsg Control(TCP_IP_TYPE type, ushort num = 0)
        {
            return new IpMsg
            {
                type = (char)type,
                text_offs = IpMsgConverter.HeaderSize,
                num = num,
                len = 0,
                ahd = new byte[IpMsgConverter.AhdSize]
            };
        }
    }
}
