/*
 * Holds one parsed message with its type, addresses, text, send, forecast and validity times and
 * removal or incompleteness flags, linked to the raw message it came from. MsgType is a typed view
 * over the nullable SourceTypeId column. Read-only string properties format the timestamps for
 * display and flatten the text onto one line.
 */
using System;
using System.Globalization;

namespace Meteo.Domain.Model
{
    public class Msg
    {
        public int Id { get; set; }

        public string Type { get; set; }

        public string FullType { get; set; }

        public DateTime ReceiveTimeStamp { get; set; }

        public string Address { get; set; }

        public string AddressGamet { get; set; }

        public string Text { get; set; }

        public DateTime? SendTimeStamp { get; set; }

        public DateTime? ForecastTimeStamp { get; set; }

        public DateTime? ValidFrom { get; set; }

        public DateTime? ValidTo { get; set; }

        /// <summary>
        /// Kept only for compatibility; MsgType is the replacement.
        /// </summary>
        [Obsolete("Use MsgType property instead")]
        public bool? IsSummary { get; set; }

        public string UnimasKey { get; set; }
        public int RawMessageId { get; set; }
        public string MessageKey { get; set; }
        public int? SourceTypeId { get; set; }
        public bool? IsIncompleted { set; get; }
        public bool? IsRemoved { set; get; }

        public MsgSourceType MsgType
        {
            // A null SourceTypeId reads as 0, which is MsgSourceType.None; setting MsgType always
            // stores a non-null int, so the null state can't be restored through this property.
            get { return (MsgSourceType) (SourceTypeId ?? default(int)); }
            set { SourceTypeId = (int) value; }
        }

        public string TextWithoutSeparators
        {
            // CR and LF are replaced separately, so a CRLF pair becomes two spaces rather than
            // one. Text must be set, since the call is made on it directly.
            get { return Text.Replace("\r", " ").Replace("\n", " "); }
        }

        public RawMessage RawMessage { get; set; }

        public string ReceiveTimeStampStr
        {
            // The "G" pattern of the current UI culture gives the short date plus long time, so
            // the same stamp reads differently for users with different locales.
            get { return ReceiveTimeStamp.ToString("G", CultureInfo.CurrentUICulture); }
        }

        public string SendTimeStampStr
        {
            get
            {
                // A missing send time gives an empty string; the other nullable stamps below
                // follow the same rule.
                return SendTimeStamp.HasValue ? SendTimeStamp.Value.ToString("G", CultureInfo.CurrentUICulture) : string.Empty;
            }
        }

        public string ForecastTimeStampStr
        {
            get { return ForecastTimeStamp.HasValue ? ForecastTimeStamp.Value.ToString("G", CultureInfo.CurrentUICulture) : string.Empty; }
        }

        public string ValidFromStr
        {
            get { return ValidFrom.HasValue ? ValidFrom.Value.ToString("G", CultureInfo.CurrentUICulture) : string.Empty; }
        }

        public string ValidToStr
        {
            get { return ValidTo.HasValue ? ValidTo.Value.ToString("G", CultureInfo.CurrentUICulture) : string.Empty; }
        }

        public string GametShortAddress { get; set; }
    }
}
