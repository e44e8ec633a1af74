// Stand-in for the administration service's desktop API (Sage.MMS.SAA.Client.SAADesktopAPI):
// the session's sign-in and the permission checks, answered from the site data (SiteData): a
// user reaches a target or a feature only through the roles the data gives the user. The signed-in
// session is also kept in the file Desktop/session.xml of the user's local application data
// (<Session Id="..." UserNumber="1" />), which other programs join (Sage.MMS.Connect).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Sage.Common.Contexts;
using Sage.Common.Contracts;
using Sage.Common.IdentityProvider;
using Sage.MMS.Connect;

namespace Sage.MMS.SAA.Client
{
    public static class SAADesktopAPI
    {
        // The signed-in user as its session sees it: the last logon is the one before this session's
        // (the sign-in stores the new one for the next session).
        public static User CurrentUser => SiteData.Current.FindUser(SessionContextValues.ActiveUserNumber)?.LoggedOnAfter(SessionContextValues.LastLogonTime);

        // Signs the user in with a password; a user marked WindowsAuthentication signs in as the
        // operating-system account of the same name with no password.
        public static void Logon(string userName, string password)
        {
            SiteData site = SiteData.Current;
            User user = site.Users.FirstOrDefault(u => string.Equals(u.Name, userName, StringComparison.OrdinalIgnoreCase));
            bool valid = user != null && (password == null
                ? user.WindowsAuthentication && string.Equals(userName, Environment.UserName, StringComparison.OrdinalIgnoreCase)
                : string.Equals(user.PasswordHash, Hash(password), StringComparison.OrdinalIgnoreCase));
            if (!valid)
            {
                throw new LogonException("The user name or password is not correct.");
            }
            SessionContextValues.ActiveUserNumber = user.Number;
            SessionContextValues.ActiveUserName = user.Name;
            SessionContextValues.LastLogonTime = user.LastLogonTime;
            SessionContextValues.SessionID = Guid.NewGuid().ToString();
            user.LastLogonTime = DateTime.UtcNow;
            site.Save();
            Directory.CreateDirectory(Path.GetDirectoryName(ConnectHelper.SessionFilePath));
            new XElement("Session", new XAttribute("Id", SessionContextValues.SessionID), new XAttribute("UserNumber", user.Number)).Save(ConnectHelper.SessionFilePath);
        }

        public static void Logoff()
        {
            SAAClientAPI.DisconnectCompany();
            SessionContextValues.ActiveUserNumber = 0;
            SessionContextValues.ActiveUserName = null;
            SessionContextValues.SessionID = null;
            File.Delete(ConnectHelper.SessionFilePath);
        }

        public static string Hash(string password) =>
            string.Concat(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));

        public static void SiteInRestrictedMode(out bool restrictedMode)
        {
            restrictedMode = SiteData.Current.RestrictedMode;
        }

        // Type is the target kind's number (Sage.Common.Contracts.TargetType); the security ID is
        // matched against the targets' actions.
        public static void HasUserAccessToTarget(int userNumber, int type, string securityID, out bool hasAccess)
        {
            SiteData site = SiteData.Current;
            hasAccess = site.TargetsOf(site.RolesOf(userNumber))
                .Any(t => (int)t.Type == type && string.Equals(t.Action, securityID, StringComparison.OrdinalIgnoreCase));
        }

        public static void HasUserAccessToFeature(int userNumber, string featureGuid, out bool hasAccess)
        {
            hasAccess = SiteData.Current.RolesOf(userNumber)
                .Any(r => r.Features.Contains(featureGuid, StringComparer.OrdinalIgnoreCase));
        }

        public static void GetRolesForCurrentUser(out List<Role> roles)
        {
            roles = SiteData.Current.RolesOf(SessionContextValues.ActiveUserNumber);
        }

        public static void GetTargets(TargetType type, string[] roleNames, out List<Target> targets)
        {
            GetTargetsForRoles(roleNames, out targets);
            targets = targets.Where(t => t.Type == type).ToList();
        }

        public static void GetTargetsForRoles(string[] roleNames, out List<Target> targets)
        {
            SiteData site = SiteData.Current;
            targets = site.TargetsOf(site.Roles.Where(r => roleNames.Contains(r.Name)));
        }

        /// <summary>The stored settings of the session's user, or null when the user is not stored.</summary>
        public static UserSettings CurrentUserSettings
        {
            get
            {
                User user = CurrentUser;
                return user == null ? null : new UserSettings { CanEditWorkspaces = user.CanEditWorkspaces };
            }
        }

        // The target's ID is matched against the actions of the user's targets of any kind.
        public static void HasUserAccessToTarget(int userNumber, string targetId, out bool hasAccess)
        {
            SiteData site = SiteData.Current;
            hasAccess = site.TargetsOf(site.RolesOf(userNumber)).Any(t => t.Action == targetId);
        }
    }
}
