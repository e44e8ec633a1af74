// Stand-in for the permissions client's user settings (Sage.MMS.SAA.Client.UserSettings).
namespace Sage.MMS.SAA.Client
{
    public class UserSettings
    {
        public bool CanEditWorkspaces { get; set; }
    }
}
