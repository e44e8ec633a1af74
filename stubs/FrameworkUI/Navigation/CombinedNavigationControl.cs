// Stand-in for the desktop framework's navigation centre control
// (Sage.MMS.Controls.CombinedNavigationControl): buttons for the home page, the menu, the
// favourites, the settings hub and pinning, a search box and a tree. The menu view lists the
// user's navigation items and the feature groups with their features' targets; the favourites
// view lists the favourites. Opening an entry (double-click or Enter) asks for its launch.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.Accounting.Common;
using Sage.Accounting.Common.Forms;
using Sage.Accounting.Common.Forms.Controls;
using Sage.Common.Contracts;
using Sage.Common.UI;
using Sage.MMS.Desktop.Common;
using Sage.MMS.SAA.Client;

namespace Sage.MMS.Controls
{
    public class CombinedNavigationControl : UserControl
    {
        public enum View
        {
            Menu,
            Favourites
        }

        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly SearchTextBox _search = new SearchTextBox { Dock = DockStyle.Top, Cue = "Search..." };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        private readonly System.Windows.Forms.Button _pin = new System.Windows.Forms.Button { AutoSize = true };
        private bool _hostedInDesktop;
        private bool _pinned;

        public CombinedNavigationControl()
        {
            AddButton("Home", () => NavigationCentre.Provider?.ShowHomePage());
            AddButton("Menu", () => SetDisplayMode(ForcedDisplayOption.View));
            AddButton("Favourites", DisplayFavourites);
            AddButton("Settings", () => NavigationCentre.Provider?.ShowSettingsHub());
            _pin.Click += (sender, e) => NavigationCentre.Provider?.AdviseChangeState(_pinned ? NavigationCentreState.Unpinned : NavigationCentreState.Pinned);
            _buttons.Controls.Add(_pin);
            _search.SearchButtonClicked += (sender, e) => Fill();
            _tree.NodeMouseDoubleClick += (sender, e) => Open(e.Node);
            _tree.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Open(_tree.SelectedNode);
                }
            };
            Controls.Add(_tree);
            Controls.Add(_search);
            Controls.Add(_buttons);
            ConfigurePinButtons(true);
        }

        public View CurrentView { get; private set; }

        public bool Pinned
        {
            get { return _pinned; }
            set { _pinned = value; ConfigurePinButtons(true); }
        }

        private void AddButton(string text, Action click)
        {
            System.Windows.Forms.Button button = new System.Windows.Forms.Button { Text = text, AutoSize = true };
            button.Click += (sender, e) => click();
            _buttons.Controls.Add(button);
        }

        public void SetDisplayMode(ForcedDisplayOption option)
        {
            CurrentView = option == ForcedDisplayOption.Favourites ? View.Favourites : View.Menu;
            Fill();
        }

        public void DisplayFavourites() => SetDisplayMode(ForcedDisplayOption.Favourites);

        public void ConfigurePinButtons(bool showPin)
        {
            _pin.Visible = showPin;
            _pin.Text = _pinned ? "Unpin" : "Pin";
        }

        // Hosted in the desktop, workspaces and process maps open in its content area.
        public void ConfigureForDesktopHosting(bool hosted)
        {
            _hostedInDesktop = hosted;
        }

        public void Reset() => Fill();

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Fill();
        }

        private void Fill()
        {
            string search = _search.Text.Trim();
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            if (CurrentView == View.Favourites)
            {
                if (FavouritesCentre.IsConnected)
                {
                    List<Favourite> favourites = FavouritesCentre.Provider.Favourites;
                    AddFavourites(_tree.Nodes, favourites, null, search);
                }
            }
            else if (NavigationCentre.IsConnected)
            {
                INavigationCentreProvider provider = NavigationCentre.Provider;
                AddNavigationItems(_tree.Nodes, provider.NavigationItems, null, search);
                AddGroups(_tree.Nodes, provider, null, search);
            }
            if (search.Length > 0)
            {
                _tree.ExpandAll();
            }
            _tree.EndUpdate();
        }

        private static bool Matches(string title, string search) =>
            search.Length == 0 || (title ?? string.Empty).IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;

        private static void AddFavourites(TreeNodeCollection nodes, List<Favourite> favourites, long? parent, string search)
        {
            foreach (Favourite favourite in favourites.Where(f => f.ParentFavouriteID == parent).OrderBy(f => f.Position))
            {
                TreeNode node = new TreeNode(favourite.Title) { Tag = new LaunchAction(favourite.Title, favourite.Action, favourite.ActionType) };
                AddFavourites(node.Nodes, favourites, favourite.FavouriteID, search);
                if (node.Nodes.Count > 0 || (favourite.ActionType != ActionType.None && Matches(favourite.Title, search)))
                {
                    nodes.Add(node);
                }
            }
        }

        private static void AddNavigationItems(TreeNodeCollection nodes, List<NavigationItem> items, Guid? parent, string search)
        {
            foreach (NavigationItem item in items.Where(i => i.ParentNavigationItemID == parent))
            {
                TreeNode node = new TreeNode(item.Title) { Tag = new LaunchAction(item.Title, item.Action, item.ActionType) };
                AddNavigationItems(node.Nodes, items, item.NavigationItemID, search);
                if (node.Nodes.Count > 0 || (item.ActionType != ActionType.None && (Matches(item.Title, search) || Matches(item.SearchTag, search))))
                {
                    nodes.Add(node);
                }
            }
        }

        private static void AddGroups(TreeNodeCollection nodes, INavigationCentreProvider provider, long? parent, string search)
        {
            List<FeatureItem> features = provider.FeatureItems;
            foreach (GroupItem group in provider.FeatureGroups.Where(g => g.ParentFeatureGroupID == parent))
            {
                TreeNode node = new TreeNode(group.Name);
                AddGroups(node.Nodes, provider, group.GroupID, search);
                foreach (GroupFeatureRelationItem relation in provider.GroupFeatureRelation.Where(r => r.GroupID == group.GroupID))
                {
                    foreach (FeatureItem feature in features.Where(f => f.Id == relation.FeatureItemID))
                    {
                        foreach (Target target in feature.Targets.Where(t => Matches(t.Name, search) || Matches(t.SearchTag, search)))
                        {
                            node.Nodes.Add(new TreeNode(target.Name) { Tag = new LaunchAction(target.Name, target.Action, ActionTypeOf(target.Type)) });
                        }
                    }
                }
                if (node.Nodes.Count > 0)
                {
                    nodes.Add(node);
                }
            }
        }

        private static ActionType ActionTypeOf(TargetType type)
        {
            switch (type)
            {
                case TargetType.Workspace:
                    return ActionType.Workspace;
                case TargetType.ProcessMap:
                    return ActionType.ProcessMap;
                case TargetType.ReportPage:
                    return ActionType.Report;
                case TargetType.Task:
                    return ActionType.Command;
                default:
                    return ActionType.Form;
            }
        }

        private void Open(TreeNode node)
        {
            LaunchAction action = node?.Tag as LaunchAction;
            if (action == null || action.ActionType == ActionType.None)
            {
                return;
            }
            bool inDesktop = _hostedInDesktop && (action.ActionType == ActionType.Workspace || action.ActionType == ActionType.ProcessMap);
            if (CurrentView == View.Favourites)
            {
                FavouritesList.RequestLaunch(this, new LaunchAction(action), inDesktop);
            }
            else
            {
                NavigationCentreList.RequestLaunch(this, new LaunchAction(action), inDesktop);
            }
        }
    }
}
