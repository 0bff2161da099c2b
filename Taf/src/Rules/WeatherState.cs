/*
 * Holds mutable public flags HasSh, HasTs, HasCb, HasVv and PrecipitationExists plus
 * WeatherErrorGroup text. A new instance starts with every flag false and the text empty.
 */
namespace Taf.Rules
{

    internal class WeatherState
    {
        public bool HasSh;
        public bool HasTs;
        public bool HasCb;
        public bool HasVv;
        public bool PrecipitationExists;
        public string WeatherErrorGroup;
        public WeatherState()
        {
            HasSh = false;
            HasTs = false;
            HasCb = false;
            HasVv = false;
            PrecipitationExists = false;
            WeatherErrorGroup = string.Empty;
        }
    }

}
