/*
 * Defines an exception that can carry a Msg instance from whoever throws it, besides the usual
 * message and optional inner exception.
 */
using Meteo.Domain.Model;
using System;


namespace Meteo.Application.Exceptions
{
    public class MsgParsingException : Exception
    {
        /// <summary>
        /// Stays null unless a constructor that takes a Msg is used or the property is set
        /// afterwards.
        /// </summary>
        public Msg Msg { get; set; }

        public MsgParsingException() : base() { }

        public MsgParsingException(string message) : base(message) { }

        public MsgParsingException(string message, Exception innerException) : base(message, innerException) { }

        public MsgParsingException(string message, Msg msg) : base(message)
        {
            Msg = msg;
        }

        public MsgParsingException(string message, Exception innerException, Msg msg) : base(message, innerException)
        {
            Msg = msg;
        }
    }
}
