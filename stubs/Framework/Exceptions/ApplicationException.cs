// Stand-in for the framework's base of known application errors (Sage.Common.Exceptions).
using System;

namespace Sage.Common.Exceptions
{
    public class ApplicationException : Exception
    {
        public ApplicationException(string message)
            : base(message)
        {
        }
    }
}
