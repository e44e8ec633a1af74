// Stand-in for the bank-feeds common library's exceptions (Sage.BankFeeds.Client.Common).
using System;

namespace Sage.BankFeeds.Client.Common
{
    /// <summary>The request never reached the service.</summary>
    public class NetworkException : Exception
    {
        public NetworkException(string message) : base(message) { }
    }

    public class ServiceException : Exception
    {
        public ServiceException(string message) : base(message) { }
    }

    public class AuthorisationException : Exception
    {
        public AuthorisationException(string message) : base(message) { }
    }

    /// <summary>The service refused the sign-in token: the user must sign on again.</summary>
    public class SageIDRegisterException : Exception
    {
    }

    public class SageIDPasswordResetException : Exception
    {
    }
}
