/*
 * Tests the text around a caret position for line-break patterns, guarding the length before each
 * index. CanStopInsertEnter is true when any of three blank-line patterns surrounds the position.
 */
using System.Windows.Forms;

namespace ClientSocketGUI.Utils
{
    public static class TextEditHelpers
    {
        public static bool CanStopInsertEnter(int currentPosition, string text)
        {
            return IsTwoEnterAfterEnter(currentPosition, text) || IsTwoEnterBeforeEnter(currentPosition, text) ||
                   IsEnterBetweenEnters(currentPosition, text);
        }

        public static bool IsTwoEnterAfterEnter(int currentPosition, string text)
        {
            // && binds tighter than ||, so each length guard protects only its own Substring
            // calls; e.g. at position 0, "\r\n\n" matches the second form.
            return text.Length > currentPosition + 1 && (text.Substring(currentPosition, 2).Equals("\n\n") || text.Substring(currentPosition, 2).Equals("\n\r")) || 
                   text.Length > currentPosition + 2 && (text.Substring(currentPosition, 3).Equals("\r\n\r") || text.Substring(currentPosition, 3).Equals("\r\n\n"));
        }

        public static bool IsTwoEnterBeforeEnter(int currentPosition, string text)
        {
            // Looks backwards: when "\n\n" or "\n\r\n" ends just before the caret, the caret
            // already follows a blank line.
            return currentPosition > 1 && text.Substring(currentPosition - 2, 2).Equals("\n\n") ||
                   currentPosition > 2 && text.Substring(currentPosition - 3, 3).Equals("\n\r\n");
        }

        public static bool CanExecutePositionShift(int currentPosition, string text)
        {
            // True when the caret sits on a CR or LF; the guard rules out the end of the text.
            return text.Length >= currentPosition + 1 && (text[currentPosition] == '\r' || text[currentPosition] == '\n');
        }

        public static bool IsEnterBetweenEnters(int currentPosition, string text)
        {
            return currentPosition > 0 && text.Length >= currentPosition + 1 && 
                text[currentPosition - 1].Equals('\n') &&
                (text[currentPosition].Equals('\n') || text[currentPosition].Equals('\r'));
        }
    }
}
