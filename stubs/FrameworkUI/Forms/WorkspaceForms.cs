// Stand-ins for the framework's forms that host a workspace or a process map outside the desktop
// (Sage.Accounting.Common.Forms): the launch argument names what they show.
using System.Drawing;
using System.Windows.Forms;
using Sage.Common.UI;
using Sage.Desktop.Workspace;
using Sage.MMS;

namespace Sage.Accounting.Common.Forms
{
    public class WorkspaceForm : BaseForm
    {
        protected WebWorkspacesHost workspaceHost = new WebWorkspacesHost { Dock = DockStyle.Fill };

        public WorkspaceForm()
        {
            Size = new Size(900, 600);
            mainPanel.Controls.Add(workspaceHost);
        }

        // The argument is the LaunchAction of the workspace.
        public WorkspaceForm(IFormArguments arguments)
            : this()
        {
            LaunchAction action = arguments?.Arguments?.Length > 0 ? arguments.Arguments[0] as LaunchAction : null;
            if (action != null)
            {
                Text = action.Title;
                workspaceHost.NavigateToWorkspace(action.Action);
            }
        }
    }

    public class ProcessMapForm : BaseForm
    {
        private readonly ProcessMapControl _map = new ProcessMapControl { Dock = DockStyle.Fill };

        public ProcessMapForm()
        {
            Size = new Size(900, 600);
            mainPanel.Controls.Add(_map);
        }

        // The argument is the process map's address.
        public ProcessMapForm(IFormArguments arguments)
            : this()
        {
            if (arguments?.Arguments?.Length > 0)
            {
                _map.Navigate(arguments.Arguments[0] as string);
                Text = _map.DocumentTitle;
            }
        }
    }
}
