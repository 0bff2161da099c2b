/*
 * Exception that carries an ErrorInfo. The parameterless constructor leaves ErrorInfo null.
 */
using System;

namespace AbstractParser
{
    public class ParserStopException : Exception
    {
        public ErrorInfo ErrorInfo { get; }

        public ParserStopException()
        {
        }

        public ParserStopException(ErrorInfo errorInfo)
        {
            this.ErrorInfo = errorInfo;
        }
    }
}
