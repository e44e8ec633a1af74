/*
 * Keeps a most-recent-first list of at most MAXIMUM_LINKS launch actions and rebuilds the link
 * labels from it after every change. When an action is pushed past the limit,
 * DesktopRecentListItemRemoved is raised. A separate menu tracks open forms through each menu
 * item's Tag. The Windows button is shown only while that menu has items. Clicking a link
 * relaunches the action through MainDesktopForm.Instance, passing the shownInDesktop flag stored
 * with it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.Accounting.Common.Forms;

namespace StandardDesktop
{
    /// <summary>
    /// The bar at the foot of the desktop: links to the most recently used actions (newest first),
    /// a menu of the windows opened from the desktop, and the signed-in user's logon details.
    /// </summary>
    public class RecentlyUsedList : UserControl
    {
        private const int MAXIMUM_LINKS = 6;

        private readonly FlowLayoutPanel _links = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private readonly Label _loginDetails = new Label { Dock = DockStyle.Right, AutoSize = true, TextAlign = ContentAlignment.MiddleRight };
        private readonly Button _windows = new Button { Dock = DockStyle.Right, Text = "Windows", AutoSize = true, Visible = false };
        private readonly ContextMenuStrip _windowsMenu = new ContextMenuStrip();
        /// <summary>
        /// Index 0 is the newest entry. Each pair holds the action and the shownInDesktop flag that
        /// is passed back when the link is clicked.
        /// </summary>
        private readonly List<KeyValuePair<LaunchAction, bool>> _recent = new List<KeyValuePair<LaunchAction, bool>>();

        public RecentlyUsedList()
        {
            Controls.Add(_links);
            Controls.Add(_windows);
            Controls.Add(_loginDetails);
            // The menu opens from the button's top-left corner and drops upward, which suits a bar
            // at the foot of the desktop.
            _windows.Click += (sender, e) => _windowsMenu.Show(_windows, new Point(0, 0), ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// Raised when an action leaves the list, so that what it showed can be released.
        /// </summary>
        public event EventHandler<DesktopRecentListItemRemovedArgs> DesktopRecentListItemRemoved;

        public void AddLink(LaunchAction launchAction, bool shownInDesktop)
        {
            // An equal action is removed before it is reinserted, so an action never appears twice
            // and moving it to the front raises no removal event. Example: with C among six links,
            // adding C again keeps the count at 6.
            _recent.RemoveAll(r => r.Key.Equals(launchAction));
            _recent.Insert(0, new KeyValuePair<LaunchAction, bool>(launchAction, shownInDesktop));
            // Each call inserts a single entry into a list that already holds at most six, so at
            // most one entry has to go. Example: with A–F (A newest), adding G gives G,A–F; index
            // 6 is F, which is removed and reported.
            if (_recent.Count > MAXIMUM_LINKS)
            {
                LaunchAction oldest = _recent[MAXIMUM_LINKS].Key;
                _recent.RemoveAt(MAXIMUM_LINKS);
                DesktopRecentListItemRemoved?.Invoke(this, new DesktopRecentListItemRemovedArgs(oldest));
            }
            ShowLinks();
        }

        /// <summary>
        /// Drops the link of this action object without releasing what it showed.
        /// </summary>
        public void RemoveLinkFromDesktopTarget(LaunchAction launchAction)
        {
            // Unlike AddLink, which compares with Equals, this removes only this exact object,
            // leaving an equal but different action in place. No removal event is raised.
            _recent.RemoveAll(r => ReferenceEquals(r.Key, launchAction));
            ShowLinks();
        }

        public void ClearLinks()
        {
            // No removal event is raised for the cleared actions.
            _recent.Clear();
            ShowLinks();
        }

        public void SetLastLoginDetails(string details)
        {
            _loginDetails.Text = details;
        }

        public void AddToOpenWindowList(Form form)
        {
            // Tag keeps the form so that the remove and update methods can find its items by
            // reference.
            ToolStripMenuItem item = new ToolStripMenuItem(form.Text) { Tag = form };
            item.Click += (sender, e) => form.Activate();
            _windowsMenu.Items.Add(item);
            _windows.Visible = true;
        }

        public void RemoveFromOpenWindowList(Form form)
        {
            // ToList takes a snapshot first, because removing items from a collection while it is
            // being enumerated throws.
            foreach (ToolStripItem item in _windowsMenu.Items.Cast<ToolStripItem>().Where(i => i.Tag == form).ToList())
            {
                _windowsMenu.Items.Remove(item);
            }
            _windows.Visible = _windowsMenu.Items.Count > 0;
        }

        public void UpdateOpenWindowList(Form form)
        {
            foreach (ToolStripItem item in _windowsMenu.Items.Cast<ToolStripItem>().Where(i => i.Tag == form))
            {
                item.Text = form.Text;
            }
        }

        private void ShowLinks()
        {
            _links.Controls.Clear();
            foreach (KeyValuePair<LaunchAction, bool> recent in _recent)
            {
                KeyValuePair<LaunchAction, bool> entry = recent;
                // An action with an empty title is shown by its Action text.
                LinkLabel link = new LinkLabel { Text = string.IsNullOrEmpty(entry.Key.Title) ? entry.Key.Action : entry.Key.Title, AutoSize = true, Margin = new Padding(3, 6, 9, 0) };
                // A new LaunchAction built from the stored one is launched, rather than the list's
                // own entry.
                link.LinkClicked += (sender, e) => MainDesktopForm.Instance.LaunchAction(new LaunchAction(entry.Key), entry.Value);
                _links.Controls.Add(link);
            }
        }
    }
}
