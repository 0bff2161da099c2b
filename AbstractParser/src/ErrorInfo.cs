/*
 * Holds one parse error: its code, the offending text, the index where it starts, and a
 * description. By default the description is taken from the code's Description attribute through
 * EnumsNET, and ModifyErrorCode takes it again when the code changes.
 */
using EnumsNET;
using System;

namespace AbstractParser
{
    public class ErrorInfo
    {
        public ErrorCode Code { get; private set; }
        public string Text { get; private set; }

        public string DisplayText
        {
            get
            {
                // Removes carriage returns and line feeds so the text shows on one line, for
                // example "AB\r\nC" becomes "ABC".
                return Text.Replace("\r", string.Empty).Replace("\n", string.Empty);
            }
        }

        public int StartIndex { get; }
        public string Description { get; set; }

        public ErrorInfo(ErrorCode code) : this(string.Empty, code)
        {
        }

        /// <summary>
        /// -1 marks an error with no position in the message.
        /// </summary>
        public ErrorInfo(string text, ErrorCode code) : this(text, Utils.Constants.WithoutIndex, code)
        {
        }

        public ErrorInfo(string text, int startIndex, ErrorCode code)
        {
            this.Text = text;
            this.StartIndex = startIndex;
            this.Code = code;
            this.Description = this.Code.AsString(EnumFormat.Description);
        }

        public ErrorInfo(string text, int startIndex, ErrorCode code, string description)
        {
            this.Text = text;
            this.StartIndex = startIndex;
            this.Code = code;
            // This overload keeps the caller's description instead of the one taken from the enum.
            this.Description = description;
        }

        public string CodeToString
        {
            get
            {
                return Code.ToString();
            }
        }

        public int Length
        {
            get
            {
                // Length and DisplayText read Text directly, so they throw if the text was set to
                // null.
                return this.Text.Length;
            }
        }

        public void ModifyErrorCode(ErrorCode code)
        {
            this.Code = code;
            // Taking the description again keeps it in step with the new code, so a custom
            // description given to the four-argument constructor is replaced here.
            this.Description = Code.AsString(EnumFormat.Description);
        }

        public void ModifyText(string text)
        {
            this.Text = text;
        }
    }
}
