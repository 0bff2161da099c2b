/*
 * Holds the raw message and the values the decoder chain extracts; each decoder sets its own
 * property, so a group that was never decoded leaves its property null.
 */
using System.Collections.Generic;
using AbstractParser;
using Airep.Entities;

namespace Airep
{
    public class AirepParserResult : ParserResult
    {
        public AirepParserResult(string rawMessage)
        {
            RawMessage = rawMessage;
            PossibleNameType = new List<string>{ "UA" };
        }

        public HeaderModel HeaderModel { get; set; }
        public string ConditionalSpecificMessage { get; set; }
        public string Id { get; set; }
        public string WatchingPhenomenon { get; set; }
        public TimeWatchingModel TimeWatchingModel { get; set; }
        public LocationModel LocationModel { get; set; }
        public EchelonFlightModel EchelonFlightModel { get; set; }


    }
}
