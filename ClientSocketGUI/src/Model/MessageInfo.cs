/*
 * Classifies a raw meteorological message text by substring search and derives a display type
 * label from it. The constructor stores the text, resets the fields and runs the classification;
 * unless isCorrectionMessage is false it then appends amendment, correction and cancellation
 * markers to MsgType and maps cancelled warnings to TypeIdentifierStr. These steps share the
 * instance fields, so SetMeteoType must run first to give SetMsgType its base label. The static
 * ProcessSpecificCases works apart from any instance and rounds the validity values in a WS WRNG
 * text.
 */
using AbstractParser.Enums;
using System;
using WindShiftWarnings;

namespace ClientSocketGUI.Model
{
    public class MessageInfo
    {
        public string TypeIdentifierStr;
        public string MsgType;
        public string MsgSubType;
        public string MeteoTypeAsString;
        public string IcaoAddresses;
        public MeteoType MeteoType;
        private readonly string _fullMessage;


        public MessageInfo(string message, bool isCorrectionMessage = true)
        {
            _fullMessage = message;
            IcaoAddresses = string.Empty;
            MsgType = string.Empty;
            MsgSubType = string.Empty;
            MeteoType = MeteoType.UNKNOWN;
            SetMeteoType();
            if (isCorrectionMessage)
            {
                SetMsgType();
                SetTypeIdentifierStr();
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first match wins, so a text holding both METAR and
        /// TAF is classified as METAR; SPECI shares MeteoType.METAR but keeps its own label. With
        /// no match the fields keep the UNKNOWN and empty values set in the constructor, and
        /// MeteoTypeAsString stays null.
        /// </summary>
        private void SetMeteoType()
        {
            if (_fullMessage.Contains("METAR"))
            {
                MeteoType = MeteoType.METAR;
                MsgType = "METAR";
                MeteoTypeAsString = "METAR";
            }
            else if (_fullMessage.Contains("SPECI"))
            {
                MeteoType = MeteoType.METAR;
                MsgType = "SPECI";
                MeteoTypeAsString = "SPECI";
            }
            else if (_fullMessage.Contains("TAF"))
            {
                MeteoType = MeteoType.TAF;
                MsgType = "TAF";
                MeteoTypeAsString = "TAF";
            }
            else if (_fullMessage.Contains("SIGMET"))
            {
                MeteoType = MeteoType.SIGMET;
                MsgType = "SIGMET";
                MeteoTypeAsString = "SIGMET";
            }
            else if (_fullMessage.Contains("AIRMET"))
            {
                MeteoType = MeteoType.AIRMET;
                MsgType = "AIRMET";
                MeteoTypeAsString = "AIRMET";
            }
            else if (_fullMessage.Contains("GAMET"))
            {
                MeteoType = MeteoType.GAMET;
                MsgType = "GAMET";
                MeteoTypeAsString = "GAMET";
            }
            else if (_fullMessage.Contains("AD WRNG"))
            {
                MeteoType = MeteoType.AD_WRNG;
                MsgType = "AD WRNG";
                MeteoTypeAsString = "AD WRNG";
            }
            else if (_fullMessage.Contains("WS WRNG"))
            {
                MeteoType = MeteoType.WS_WRNG;
                MsgType = "WS WRNG";
                MeteoTypeAsString = "WS WRNG";

                // The WS WRNG subtype is FCST when that word appears, otherwise OBS when VALID TL
                // appears, otherwise it stays empty.
                if (_fullMessage.Contains("FCST"))
                {
                    MsgSubType = "FCST";
                }
                else if (_fullMessage.Contains("VALID TL"))
                {
                    MsgSubType = "OBS";
                }
            }
            else if (_fullMessage.Contains("ARS "))
            {
                MeteoType = MeteoType.AIREP;
                MsgType = "AIREP";
                MeteoTypeAsString = "AIREP";
            }
            
        }



        /// <summary>
        /// Builds on the label from SetMeteoType, and every test scans the whole text. Example: a
        /// TAF text with COR and AMD gives "TAF COR AMD", while a text containing FCST stops at "
        /// AMD FCST", so AMD and CNL are not looked at.
        /// </summary>
        private void SetMsgType()
        {
            var initialType = MsgType;

            if (_fullMessage.Contains("COR"))
            {
                MsgType += " COR";
            }

            if (_fullMessage.Contains("FCST"))
            {
                MsgType += " AMD FCST";
                return;
            }

            if (_fullMessage.Contains("OBS"))
            {
                MsgType += " AMD OBS";
                return;
            }

            if (_fullMessage.Contains("AMD"))
            {
                MsgType += " AMD";
            }

            if (_fullMessage.Contains("CNL"))
            {
                MsgType += " CNL";
            }

            // If no marker was appended, the type is reset to UNKNOWN and MsgType emptied, e.g. a
            // METAR text with none of the markers ends with an empty MsgType.
            if (initialType == MsgType)
            {
                MeteoType = MeteoType.UNKNOWN;
                MsgType = string.Empty;
            }
        }

        /// <summary>
        /// Only the two cancelled warning labels set a value; any other MsgType leaves the field as
        /// it was, which inside the constructor is still null.
        /// </summary>
        private void SetTypeIdentifierStr()
        {
            var tempStr = MsgType switch
            {
                "AD WRNG CNL" => "AD WRNG",
                "WS WRNG CNL" => "WS WRNG",
                _ => TypeIdentifierStr
            };

            TypeIdentifierStr = tempStr;
        }

        /// <summary>
        /// Returns the text untouched unless it holds WS WRNG and neither TL nor OBS, and also when
        /// the parser finds no validity start.
        /// </summary>
        public static string ProcessSpecificCases(string text)
        {
            if (!text.Contains("WS WRNG") || text.Contains("TL") || text.Contains("OBS"))
                return text;

            var result = text;

            var parser = new WindShiftWarningParser();
            var msg = (WindShiftWarningParserResult)parser.Parse(text);

            if (msg.Validity.From == null)
                return text;

            // Each validity value keeps its first four characters and gets "00" in place of the
            // rest, e.g. "101545" becomes "101500"; Replace changes every occurrence of that value
            // in the text.
            result = result.Replace(msg.Validity.From, msg.Validity.From.Substring(0, 4) + "00");
            result = result.Replace(msg.Validity.To, msg.Validity.To.Substring(0, 4) + "00");

            return result;
        }
    }
}
