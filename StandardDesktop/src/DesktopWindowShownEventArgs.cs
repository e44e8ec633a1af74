/*
 * Carries the launch action just shown and whether the visible view changed, which is false for a
 * workspace whose host has not finished navigating.
 */
namespace StandardDesktop
{
    using System;
    using Sage.Accounting.Common.Forms;

    internal class DesktopWindowShownEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves LaunchAction null and ViewChanged false until the setters are used.
        /// </summary>
        public DesktopWindowShownEventArgs()
        {
        }

        public DesktopWindowShownEventArgs(LaunchAction launchAction, bool viewChanged)
        {
            this.LaunchAction = launchAction;
            this.ViewChanged = viewChanged;
        }

        public LaunchAction LaunchAction { get; set; }

        public bool ViewChanged { get; set; }
    }
}
