/*
 * Defines the shared parse result for SIGMET and AIRMET messages, plus the SIGMET variant. The
 * abstract base adds validity and cancel ranges, message number and correction mark fields to the
 * general parser result. Constructors fill the type, ICAO index, allowed header types and decoded
 * info from the raw text, and the rule classes later read these fields and append errors.
 */
using System.Collections.Generic;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using AbstractParser.Interfaces;
using SigmetAirmet.Entity;

namespace SigmetAirmet.ParserResult
{
    public abstract class SigmetAirmetResultParser : AbstractParser.ParserResult, ISpecificForecast, IHaveValidity, ICanHaveCancelMessage,
        IHaveMessageNumber, IHaveCorrectionMark

    {
        public Range<string> Validity { get; } = new Range<string>();
        public MeteoType MsgType { get; protected set; }
        public DecodedInfo DecodedInfo { get; protected set; }

        public Range<string> CancelValidity { get; } = new Range<string>();

        public string CancelMessageNumber { get; set; }
        public string MessageNumber { get; set; }
        public string StringToFindMessageNumber { get; set; }
        public string HeaderCorrectionMark { get; set; }
        public string StringToFindCorrectionMark { get; protected set; }
    }
    public class SigmetResultParser : SigmetAirmetResultParser
    {
        public SigmetResultParser(string rawMessage)
        {
            RawMessage = rawMessage;
            MsgType = MeteoType.Sigmet;
            IndexIcao = "UNKL";
            // The combination rules require "WV" messages to report an eruption or "VA", and "WS"
            // messages not to.
            PossibleNameType = new List<string>
            {
                "WS",
                "WV"
            };
            DecodedInfo = new DecodedInfo(rawMessage);
            // Decoders that differ by message type read it as text.
            DecodedInfo.MsgType = "Sigmet";
            // Reads the decoded info built just above, so it must follow that line; the daily
            // sequence number becomes the message number text.
            MessageNumber = DecodedInfo.DailySequenceNumber.ToString();
            StringToFindMessageNumber = "SIGMET";
            HeaderCorrectionMark = string.Empty;
            StringToFindCorrectionMark = string.Empty;
        }
    }
}
