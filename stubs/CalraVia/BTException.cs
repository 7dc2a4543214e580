// Stand-in for CalraVia.Core's BTException: the maker's library can't be had.
namespace CalraVia.Core.Exceptions
{
    using System;

    /// <summary>
    /// Exception raised by the CalraVia libraries and their callers.
    /// </summary>
    public class BTException : Exception
    {
        /// <summary>
        /// Creates the exception with its message.
        /// </summary>
        /// <param name="message">Message.</param>
        public BTException(string message) : base(message)
        {
        }
    }
}
