/*
 * Declares an exception that carries a message and, optionally, the exception that caused it.
 */
using System;

namespace iTimeBusinessLayer.Business.SelfService
{
    public class SelfServiceException : System.Exception
    {
        public SelfServiceException(string message) : base (message) { }

        /// <summary>
        /// Passing the cause to the base class keeps it and its stack trace in InnerException.
        /// </summary>
        public SelfServiceException(string message, System.Exception innerException) : base(message, innerException) { }

    }
}
