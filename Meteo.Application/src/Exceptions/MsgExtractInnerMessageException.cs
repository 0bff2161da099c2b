/*
 * Defines an exception type with no added state, whose three constructors pass an optional message
 * and inner exception straight to the base Exception.
 */
using System;

namespace Meteo.Application.Exceptions
{
    public class MsgExtractInnerMessageException : Exception
    {
        public MsgExtractInnerMessageException() : base() { }
        public MsgExtractInnerMessageException(string message) : base(message) { }
        public MsgExtractInnerMessageException(string message, Exception innerException) : base(message, innerException) { }
    }
}
