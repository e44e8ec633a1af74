// Stand-ins for the sign-in errors of the framework's identity provider
// (Sage.Common.IdentityProvider): a cancelled sign-in, a refused sign-in and a failed logon.
using System;

namespace Sage.Common.IdentityProvider
{
    public class AuthenticationCancelException : Exception
    {
        public AuthenticationCancelException()
            : base("The sign-in was cancelled.")
        {
        }
    }

    public class AuthenticationException : Exception
    {
        public AuthenticationException(string message)
            : base(message)
        {
        }
    }

    public class LogonException : Exception
    {
        public LogonException(string message)
            : base(message)
        {
        }
    }
}
