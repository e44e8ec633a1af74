// Stand-in for the sign-in library's exceptions (Sage.Authorisation, Sage.Authorisation.Exceptions).
using System;

namespace Sage.Authorisation
{
    public class AuthorisationErrorResponseException : Exception
    {
        public AuthorisationErrorResponseException(string errorDescription) : base(errorDescription)
        {
            ErrorDescription = errorDescription;
        }

        public string ErrorDescription { get; private set; }
    }

    public class AuthorisationBusyException : Exception
    {
    }
}

namespace Sage.Authorisation.Exceptions
{
    public class AccessDeniedException : Exception
    {
    }
}
