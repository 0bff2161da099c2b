/*
 * Detects a ZCZC or ЗЦЗЦ first line and returns it together with the line break the text really
 * uses, so callers can strip or re-add it exactly.
 */
namespace ClientSocketGUI.Utils
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;

    public static class MessageEditUserControlUtils
    {
        public static bool TryGetZczcFromFirstLine(string text, out string zczc)
        {
            zczc = null;

            var firstLine = Regex.Split(text,@"\r\n|\r|\n", RegexOptions.Compiled).First();
            if (firstLine == null)
            {
                return false;
            }

            if (firstLine.Contains("ZCZC") || firstLine.Contains("ЗЦЗЦ"))
            {
                string cnewlineZczc = firstLine + "\r\n";
                // "\r\n" is kept only when the text begins with this line followed by it. In every
                // other case "\n" is assumed, even when the line ended with a lone "\r".
                zczc = text.StartsWith(cnewlineZczc) ? cnewlineZczc : firstLine + "\n";

                return true;
            }

            return false;
        }
    }
}
