// Stand-in for the bank-feeds common library's event arguments (Sage.BankFeeds.Client.Common).
using System;

namespace Sage.BankFeeds.Client.Common
{
    /// <summary>A page the user must visit; a handler that fails sets Exception for the client to throw.</summary>
    public class UrlEventArgs : EventArgs
    {
        public UrlEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
        public Exception Exception { get; set; }
    }

    public class MFAEventArgs : UrlEventArgs
    {
        public MFAEventArgs(string url) : base(url) { }
    }

    public class CreateSageIdEventArgs : UrlEventArgs
    {
        public CreateSageIdEventArgs(string url) : base(url) { }
    }

    public class PasswordResetEventArgs : UrlEventArgs
    {
        public PasswordResetEventArgs(string url) : base(url) { }
    }

    public class RegisterExistingEventArgs : UrlEventArgs
    {
        public RegisterExistingEventArgs(string url) : base(url) { }
    }
}
