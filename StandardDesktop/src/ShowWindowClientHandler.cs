/*
 * A client handler named "ShowWindow" that, when handled, asks the launchpad manager to launch the
 * page id captured at construction under the stored parent window handle.
 */
using sgLaunchpad;

namespace StandardDesktop
{
    public class ShowWindowClientHandler : IClientHandler
    {
        private LaunchpadManager _manager;
        private System.IntPtr _parent;
        private int _pageId;

        public ShowWindowClientHandler(LaunchpadManager manager, System.IntPtr parent, int pageId)
        {
            _manager = manager;
            _parent = parent;
            _pageId = pageId;
        }

        #region IClientHandler Members

        public string GetName()
        {
            return "ShowWindow";
        }

        public string GetValue()
        {
            return string.Empty;
        }

        public object Handle(string s)
        {
            // The string argument is unused, so every call launches the same page and then returns
            // null.
            _manager.Launch(_parent, _pageId, true);
            return null;
        }

        #endregion
    }
}
