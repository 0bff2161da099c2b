/*
 * Declares an exception type with no members of its own; each constructor passes its arguments
 * straight to the base Exception constructor.
 */
using System;

namespace ClientSocketGUI.Utils
{
    public class FileIOCustomException : Exception
    {
        public FileIOCustomException() : base()
        {
        }

        public FileIOCustomException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the wrapped failure as InnerException, so its stack trace survives.
        /// </summary>
        public FileIOCustomException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
