// Stand-in for the framework's session context (Sage.Common.Contexts.SessionContextValues): the
// values of the signed-in session, set when a session is connected (see Sage.MMS.Connect).
namespace Sage.Common.Contexts
{
    public static class SessionContextValues
    {
        public static string SessionID { get; set; }

        public static int ActiveUserNumber { get; set; }

        public static string ActiveUserName { get; set; }

        public static int CompanyNumber { get; set; }

        public static string CompanyName { get; set; }

        // The previous logon of the signed-in user, in UTC.
        public static System.DateTime LastLogonTime { get; set; }

        public static bool IsValidUserAndCompany => ActiveUserNumber > 0 && CompanyNumber > 0;
    }
}
