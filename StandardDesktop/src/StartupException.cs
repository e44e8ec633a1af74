using System;

using Sage.Common.Exceptions;

namespace StandardDesktop
{
    /// <summary>
    /// Exception class for StandardDesktop
    /// </summary>
    public class StartupException : Sage.Common.Exceptions.ApplicationException
    {
        /// <constructor>
        /// Default Constructor
        /// </constructor>
        public StartupException(string message)
            : base(message)
        {
        }
    }
}
