// Stand-in for the permissions client's desktop API (Sage.MMS.SAA.Client.SAADesktopAPI): answers
// from the users, roles and features stored in SAA.xml (see SAAStore).
using Sage.Common.Contexts;

namespace Sage.MMS.SAA.Client
{
    public static class SAADesktopAPI
    {
        /// <summary>The stored settings of the session's user, or null when the user is not stored.</summary>
        public static UserSettings CurrentUserSettings
        {
            get
            {
                var user = SAAStore.User(SAAStore.Load(), SessionContextValues.ActiveUserNumber);
                return user == null ? null : new UserSettings { CanEditWorkspaces = (bool?)user.Attribute("CanEditWorkspaces") ?? false };
            }
        }

        public static void HasUserAccessToTarget(int userNumber, string targetId, out bool hasAccess)
        {
            hasAccess = SAAStore.HasAccess(userNumber, null, targetId);
        }
    }
}
