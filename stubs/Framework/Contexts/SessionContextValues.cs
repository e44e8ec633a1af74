// Stand-in for the framework's session context (Sage.Common.Contexts.SessionContextValues): the
// values of the signed-in session, set when a session is connected (see Sage.MMS.Connect).
namespace Sage.Common.Contexts
{
    public static class SessionContextValues
    {
        public static string SessionID { get; set; }

        public static int ActiveUserNumber { get; set; }
    }
}
