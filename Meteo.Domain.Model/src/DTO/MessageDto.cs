/*
 * Carries one stored message for data-contract serialisation: its raw id, type, text, validity
 * window, addresses, keys and removal flag. Two computed read-only properties,
 * IsRusSigmetAirmetString and TrimmedText, have no DataMember and are worked out on each read.
 */
using System;
using System.Runtime.Serialization;

namespace Meteo.Application.DTO
{
    /// <summary>
    /// Compiled into Meteo.Domain.Model (FlightRulesReport holds a list of it) under its Application
    /// namespace. Order values are not in declaration order: Type is 9, IsRemoved is 12 and UnimasKey is 13;
    /// the serialised order follows Order, not position.
    /// </summary>
    [Serializable]
    [DataContract(Name = "MessageDto", Namespace = "")]
    public class MessageDto
    {
        [DataMember(Order = 0)] public int Id { get; set; }

        [DataMember(Order = 1)]
        public bool IsRusSigmetAirmet { get; set; }

        [DataMember(Order = 2)]
        public int RawMessageId { get; set; }

        [DataMember(Order = 9)] public string Type { get; set; }

        [DataMember(Order = 3)]
        public DateTime ReceiveTime { get; set; }

        [DataMember(Order = 4)] public string Text { get; set; }

        [DataMember(Order = 5)]
        public DateTime? ValidFrom { get; set; }

        [DataMember(Order = 6)]
        public DateTime? ValidTo { get; set; }

        [DataMember(Order = 7)]
        public string Address { get; set; }
        [DataMember(Order = 8)]
        public string AddressGamet { get; set; }

        [DataMember(Order = 10)]
        public DateTime? ForecastTime { get; set; }

        [DataMember(Order = 11)]
        public string MessageKey { get; set; }

        [DataMember(Order = 13)]
        public string UnimasKey { get; set; }

        /// <summary>
        /// Nullable, so a message can be marked removed, not removed, or unknown.
        /// </summary>
        [DataMember(Order = 12)]
        public bool? IsRemoved { get; set; }

        public string IsRusSigmetAirmetString
        {
            get
            {
                // Renders the flag for display: false gives "", true gives "Да".
                if (!IsRusSigmetAirmet)
                    return "";
                return "Да";
            }
        }

        public string TrimmedText
        {
            get
            {
                // Cuts at the first "\n": "SIGMET 1\nVALID" gives "SIGMET 1", text without a
                // newline is returned whole, and a "\r" before the newline is kept. Text must be
                // non-null, or this throws NullReferenceException.
                var nl = Text.IndexOf("\n", StringComparison.InvariantCulture);
                return Text.Substring(0, nl < 0 ? Text.Length : nl);
            }
        }
    }
}
