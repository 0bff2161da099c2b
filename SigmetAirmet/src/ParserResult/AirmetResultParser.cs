/*
 * Sets up a parse result for an AIRMET message: its type, a fixed ICAO index, "WA" as the only
 * header type, decoded details from the raw text, and the word used to locate the message number.
 */
using System.Collections.Generic;
using AbstractParser.Enums;
using SigmetAirmet.Entity;

namespace SigmetAirmet.ParserResult
{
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
            // Decoders that differ by message type read it as text.
            DecodedInfo.MsgType = "Airmet";
            StringToFindMessageNumber = "AIRMET";
            HeaderCorrectionMark = string.Empty;
            StringToFindCorrectionMark = string.Empty;
        }
    }
}
