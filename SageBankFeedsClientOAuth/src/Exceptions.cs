/*
 * Defines a small exception hierarchy for the sign-in flow. Each subclass of BaseException carries
 * a fixed message for one outcome: authentication failed or was cancelled, or the user chose to
 * create an account or change a password.
 */
using System;

namespace Sage.BankFeeds.Client.OAuth
{
    [Serializable]
    public class BaseException : Exception
    {
        /// <summary>
        /// With no message supplied, a generic message is used.
        /// </summary>
        public BaseException() : this("Unknown Error") { }
        public BaseException(string message) : base(message) { }
    }

    [Serializable]
    public class CreateAccountException : BaseException
    {
        public CreateAccountException() : base("User selected create account") { }
    }

    [Serializable]
    public class ChangePasswordException : BaseException
    {
        public ChangePasswordException() : base("User selected change password") { }
    }

    [Serializable]
    public class AuthenticationFailedException : BaseException
    {
        public AuthenticationFailedException() : base("Authentication Failed") { }
    }

    [Serializable]
    public class AuthenticationCancelledException : BaseException
    {
        public AuthenticationCancelledException() : base("Authentication Cancelled") { }
    }
}
