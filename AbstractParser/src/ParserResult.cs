/*
 * Base for parser results, holding the raw message, the collected errors, the returned id length
 * and position, and an optional last error.
 */
using System.Collections.Generic;

namespace AbstractParser
{
    public abstract class ParserResult
    {
        public string RawMessage { get; set; }
        public List<ErrorInfo> Errors { get; } = new List<ErrorInfo>();

        public virtual string IndexIcao { get; set; }
        public ICollection<string> PossibleNameType { get; protected set; }
        public ParserReturns Returns { get; } = new ParserReturns();
        public LastErrorInfo LastErrorInfo { get; set; }
        public bool LastErrorInfoIsRequired
        {
            get
            {
                // The result is false when no last error is set, so callers need no null check of
                // their own.
                return LastErrorInfo != null && LastErrorInfo.IsRequired;
            }
        }
    }
}
