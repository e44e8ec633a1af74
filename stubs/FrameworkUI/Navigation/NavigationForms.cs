// Stand-ins for the desktop framework's navigation windows (Sage.MMS.Controls): the window
// holding the navigation centre control (one per program), the snapped menu bar shown while the
// centre is unpinned, the favourites list and the action centre.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.Accounting.Common;
using Sage.Accounting.Common.Forms;
using Sage.MMS.Desktop.Common;

namespace Sage.MMS.Controls
{
    public class CombinedNavigationCentreForm : Form
    {
        private static CombinedNavigationCentreForm _instance;

        public CombinedNavigationControl navigationCentreList = new CombinedNavigationControl { Dock = DockStyle.Fill };
        public System.Windows.Forms.Panel panelRightEdge = new System.Windows.Forms.Panel { Dock = DockStyle.Right, Width = 3, BackColor = Color.Gray };

        private CombinedNavigationCentreForm()
        {
            Text = "Navigation Centre";
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Width = 263;
            Controls.Add(navigationCentreList);
            Controls.Add(panelRightEdge);
        }

        // The program's one navigation centre window, made when first asked for with create.
        public static CombinedNavigationCentreForm Fetch(bool create)
        {
            if ((_instance == null || _instance.IsDisposed) && create)
            {
                _instance = new CombinedNavigationCentreForm();
            }
            return _instance;
        }

        // While set, losing the focus does not close the window.
        public bool SuspendAutoClose { get; set; }

        public void Reset() => navigationCentreList.Reset();

        public void Show(Form owner, bool defaultToShowInDesktop, bool pinnable, bool callerIsDesktop)
        {
            navigationCentreList.ConfigureForDesktopHosting(defaultToShowInDesktop);
            navigationCentreList.ConfigurePinButtons(pinnable);
            if (TopLevel)
            {
                Owner = owner;
            }
            Show();
            Activate();
        }
    }

    public class SnappedNavigationControl : UserControl
    {
        private readonly System.Windows.Forms.Button _menu = new System.Windows.Forms.Button { Text = "≡", Dock = DockStyle.Top, Height = 30 };
        private readonly System.Windows.Forms.Button _favourites = new System.Windows.Forms.Button { Text = "★", Dock = DockStyle.Top, Height = 30 };

        public void Initialise()
        {
            if (!Controls.Contains(_menu))
            {
                _menu.Click += (sender, e) => ShowMenu(ForcedDisplayOption.View);
                _favourites.Click += (sender, e) => ShowMenu(ForcedDisplayOption.Favourites);
                Controls.Add(_favourites);
                Controls.Add(_menu);
            }
        }

        // Closes the centre opened from the bar; a centre pinned inside the desktop stays in place.
        public void Reset()
        {
            CombinedNavigationCentreForm form = CombinedNavigationCentreForm.Fetch(false);
            if (form != null && form.TopLevel)
            {
                form.Hide();
            }
        }

        // Opens the unpinned navigation centre beside the bar, in the view asked for.
        public void ShowMenu(ForcedDisplayOption option)
        {
            CombinedNavigationCentreForm.Fetch(true).navigationCentreList.SetDisplayMode(option);
            NavigationCentre.Provider?.Show(FindForm(), PointToScreen(new Point(Width, 0)), true, false, true, true);
        }
    }

    // The framework's older navigation centre window; the desktop only keeps it open when closing
    // other windows.
    public class NavigationCentreForm : Form
    {
    }

    public class FavouritesListForm : Form
    {
        private static FavouritesListForm _instance;
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Title" };
        private bool _showInDesktop;

        private FavouritesListForm()
        {
            Text = "Favourites";
            Width = 260;
            StartPosition = FormStartPosition.Manual;
            Controls.Add(_list);
            _list.DoubleClick += (sender, e) =>
            {
                Sage.MMS.SAA.Client.Favourite favourite = _list.SelectedItem as Sage.MMS.SAA.Client.Favourite;
                if (favourite != null && favourite.ActionType != Sage.Common.UI.ActionType.None)
                {
                    FavouritesList.RequestLaunch(this, new LaunchAction(favourite.Title, favourite.Action, favourite.ActionType), _showInDesktop);
                }
            };
        }

        public static FavouritesListForm Fetch() => _instance == null || _instance.IsDisposed ? (_instance = new FavouritesListForm()) : _instance;

        public void Reset()
        {
            _list.DataSource = null;
        }

        public void Show(Form owner, bool defaultToShowInDesktop)
        {
            _showInDesktop = defaultToShowInDesktop;
            _list.DataSource = FavouritesCentre.IsConnected ? FavouritesCentre.Provider.Favourites.ToList() : null;
            Owner = owner;
            Show();
            Activate();
        }
    }

    public class ActionCentreForm : Form
    {
        private static ActionCentreForm _instance;
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill };
        private bool _showInDesktop;

        private ActionCentreForm()
        {
            Text = "Action Centre";
            Width = 300;
            StartPosition = FormStartPosition.Manual;
            Controls.Add(_tree);
            _tree.NodeMouseDoubleClick += (sender, e) =>
            {
                MenuAction action = e.Node.Tag as MenuAction;
                if (action != null && action.ChildActions.Count == 0 && !string.IsNullOrEmpty(action.Action))
                {
                    ActionCentreList.RequestLaunch(this, new LaunchAction(action.Title, action.Action, action.ActionType), _showInDesktop);
                }
            };
        }

        public static ActionCentreForm Fetch() => _instance == null || _instance.IsDisposed ? (_instance = new ActionCentreForm()) : _instance;

        public void Reset()
        {
            _tree.Nodes.Clear();
        }

        public void Show(Form owner, bool defaultToShowInDesktop)
        {
            _showInDesktop = defaultToShowInDesktop;
            _tree.Nodes.Clear();
            if (NavigationCentre.IsConnected)
            {
                foreach (MenuAction heading in NavigationCentre.Provider.Actions)
                {
                    TreeNode node = _tree.Nodes.Add(heading.Title);
                    node.Tag = heading;
                    foreach (MenuAction child in heading.ChildActions)
                    {
                        node.Nodes.Add(new TreeNode(child.Title) { Tag = child });
                    }
                }
            }
            Owner = owner;
            Show();
            Activate();
        }
    }
}
