using System;
using System.Linq;
using Meteo.Common.UnimasClient.Utils;

namespace Meteo.Common.UnimasClient.Model
{
    /// <summary>
    /// A received or sent message as MessageProcessor reads it from a frame; stored as XML.
    /// </summary>
    [Serializable]
    public class Message
    {
        /// <summary>
        /// First two characters of the key, e.g. SA.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Heading line and body, ending in "=\n".
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The whole text of the frame, number line included.
        /// </summary>
        public string FullText { get; set; }

        /// <summary>
        /// Receive time, UTC.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Time of the heading's ddHHmm group, or MinValue when it cannot be read.
        /// </summary>
        public DateTime SendDate { get; set; }

        /// <summary>
        /// Heading without spaces, at most 10 characters, e.g. SAOS31UUWW.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Address of the message switch.
        /// </summary>
        public string Channel { get; set; }

        public MessageDirection MessageDirection { get; set; }

        public ushort Number { get; set; }

        public bool IsRead { get; set; }

        public bool IsVip { get; set; }

        public bool IsWarep { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// Display text of the direction: "Вх." or "Исх.".
        /// </summary>
        public string DirectionString => EnumExtension.GetDisplayedEnumerationMembers(typeof(MessageDirection), false)
            .First(x => (int)x.Value == (int)MessageDirection).Text;

        /// <summary>
        /// The body on one line, as the queue grid shows it: lines after the heading joined with "&lt;&lt;#",
        /// cut before the first '='.
        /// </summary>
        public string OneLineText
        {
            get
            {
                var lines = (Text ?? string.Empty).Split('\r', '\n').Select(x => x.Trim(' ')).Where(x => x != "").Skip(1);
                var result = string.Concat(lines.Select(x => x.Replace("\x0E", "") + "<<#"));
                return result.Contains('=') ? result.Substring(0, result.IndexOf('=')) : result;
            }
        }
    }
}
