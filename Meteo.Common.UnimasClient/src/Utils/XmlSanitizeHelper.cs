using System.Text;
using System.Xml;

namespace Meteo.Common.UnimasClient.Utils
{
    /// <summary>
    /// Makes message texts fit for XML files.
    /// </summary>
    public static class XmlSanitizeHelper
    {
        /// <summary>
        /// Drops the characters XML 1.0 does not allow (control characters such as STX, lone
        /// surrogates); tab, CR and LF stay.
        /// </summary>
        public static string SanitizeXmlString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            var result = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                if (char.IsHighSurrogate(text[i]) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
                {
                    result.Append(text[i]).Append(text[++i]);
                }
                else if (XmlConvert.IsXmlChar(text[i]))
                {
                    result.Append(text[i]);
                }
            }

            return result.ToString();
        }
    }
}
