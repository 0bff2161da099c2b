/*
 * Holds the decoded fields of one SIGMET or AIRMET message as a ParserResult. A result parser
 * creates it from the raw text and tags MsgType with Sigmet or Airmet. The rule classes then read
 * its header fields, Location and VerticalLength to report errors. The constructor sets RawMessage
 * and RemainMsg to the same text, so both are empty when it is called with no argument.
 */
using System;
using System.Collections.Generic;

namespace SigmetAirmet.Entity
{
    /// <summary>
    /// Decoded fields of one message; RemainMsg starts as the whole message.
    /// </summary>
    public class DecodedInfo : AbstractParser.ParserResult
    {
        public string MsgType = string.Empty;
        public string HeaderType { get; set; } = string.Empty;
        public string HeaderLocationOfMsg { get; set; } = string.Empty;
        public string Time { get; set; } = string.Empty;

        /// <summary>
        /// Concatenates type, location and bulletin number, e.g. WS + RA + 31 gives WSRA31; never
        /// null.
        /// </summary>
        public string FullHeaderFirstWord
        {
            // D2 pads to two digits, so bulletin 5 gives 05 and an unset 0 gives 00.
            get { return $"{HeaderType}{HeaderLocationOfMsg}{HeaderBulletinNumber:D2}"; }
        }

        /// <summary>
        /// Stays 0 unless a decoder sets it, and the bulletin rules skip their range check when it
        /// is 0.
        /// </summary>
        public int HeaderBulletinNumber { get; set; }


        public string IndexOvd { get; set; } = string.Empty;
        public string IndexOms { get; set; } = string.Empty;
        /// <summary>
        /// This has no initializer, so it stays null until set, unlike the empty-string fields
        /// around it.
        /// </summary>
        public string IndexLocationOfMsgSource { get; set; }
        public string NameFir { get; set; } = string.Empty;
        public DateTime? DateTime { get; set; }
        public int DailySequenceNumber { get; set; }
        public string ObservedPredicted { get; set; }
        public string ObservationTime { get; set; }
        public ChangeOfIntenstity ChangePhenomenonIntensity { get; set; }
        public string ForecastPeriod { get; set; }

        private List<DateTime?> _validityPeriod = new List<DateTime?>();
        /// <summary>
        /// Nested parts start as new objects, so rule classes can read Location and VerticalLength
        /// without null checks.
        /// </summary>
        public DescriptionPhenomenon DescriptionPhenomenon { get; set; } = new DescriptionPhenomenon();
        public PhenomenonLocation Location { get; set; } = new PhenomenonLocation();
        public VerticalLength VerticalLength { get; set; } = new VerticalLength();
        public Offset Offset { get; set; } = new Offset();
        public bool IsTestMsg { get; set; }
        public bool IsCancelMsg { get; set; }
        public ForecastLocation ForecastLocation { get; set; } = new ForecastLocation();

        public string RemainMsg { get; set; }

        public DecodedInfo(string rawMessage = "")
        {
            RawMessage = rawMessage;
            RemainMsg = rawMessage;
        }

        /// <summary>
        /// NULL is the default, used when no intensity change is given.
        /// </summary>
        public enum ChangeOfIntenstity
        {
            NULL,
            INTSF,
            WKN,
            NC
        }
    }
}
