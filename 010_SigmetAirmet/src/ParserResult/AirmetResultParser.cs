using System.Collections.Generic;
using AbstractParser.Enums;
using SigmetAirmet.Entity;

namespace SigmetAirmet.ParserResult
{
    /// <summary>
    /// AIRMET result: header type WA, and no message number is taken from the decoded info.
    /// </summary>
    public class AirmetResultParser : SigmetAirmetResultParser
    {
        public AirmetResultParser(string rawMessage)
        {
            RawMessage = rawMessage;
            MsgType = MeteoType.Airmet;
            IndexIcao = "UNKL";
            PossibleNameType = new List<string>
            {
                "WA"
            };
            DecodedInfo = new DecodedInfo(rawMessage);
            StringToFindMessageNumber = "AIRMET";
            HeaderCorrectionMark = string.Empty;
            StringToFindCorrectionMark = string.Empty;
        }
    }
}
