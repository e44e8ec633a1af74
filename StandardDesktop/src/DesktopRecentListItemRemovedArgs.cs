/*
 * Event data carrying one LaunchAction, set once by the constructor and exposed read-only through
 * the LaunchAction property.
 */
using Sage.Accounting.Common.Forms;

namespace StandardDesktop
{
    public class DesktopRecentListItemRemovedArgs : System.EventArgs
    {
        private LaunchAction _launchAction;

        public DesktopRecentListItemRemovedArgs(LaunchAction removedAction)
        {
            _launchAction = removedAction;
        }

        public LaunchAction LaunchAction
        {
            get { return _launchAction; }
        }
    }
}
