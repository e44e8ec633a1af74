// Stand-in for the framework's base form (Sage.MMS.BaseForm): a form with a content panel over a
// button panel, the help of forms that support it (F1), hosting inside the desktop, and the
// permission checks of the signed-in user (from the administration service's site data).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.Accounting.Common.Forms;
using Sage.Common.Contracts;
using Sage.Common.UI;
using Sage.IdentityModel.Claims.Sage200;
using Sage.MMS.Desktop.Help;
using Sage.MMS.SAA.Client;

namespace Sage.MMS
{
    public class BaseForm : Form
    {
        public const string SAGE_ACCOUNTING_COMMON_BASEFORM_SHOW_UA = "Sage.Accounting.Common.BaseForm.ShowUA";
        public const string SAGE_ACCOUNTING_COMMON_BASEFORM_NOTIFICATIONS_DISABLED = "Sage.Accounting.Common.BaseForm.NotificationsDisabled";

        protected Sage.Common.Controls.ButtonPanel buttonPanel;
        protected System.Windows.Forms.Panel mainPanel;
        protected System.Windows.Forms.Panel panelContent;

        public BaseForm()
        {
            panelContent = new System.Windows.Forms.Panel { Dock = DockStyle.Fill };
            mainPanel = new System.Windows.Forms.Panel { Dock = DockStyle.Fill, Padding = new Padding(10, 0, 10, 10) };
            buttonPanel = new Sage.Common.Controls.ButtonPanel { Dock = DockStyle.Bottom, Height = 46 };
            panelContent.Controls.Add(mainPanel);
            panelContent.Controls.Add(buttonPanel);
            Controls.Add(panelContent);
            KeyPreview = true;
        }

        public static event EventHandler<LaunchRequestedEventArgs> LaunchRequested;

        public bool LaunchedFromDesktop { get; set; }

        // The bounds of the restored window.
        public Rectangle BoundsNoUAP => WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;

        protected virtual FormCapabilities GetFormCapabilities() => FormCapabilities.None;

        // Whether only one such form may be open for the same document.
        protected virtual bool IsToBeLocked() => true;

        // Prepares the form to sit inside the desktop's content area.
        public void ConfigureForDesktopHosting()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F1 && (GetFormCapabilities() & FormCapabilities.HelpButtonSupported) != 0)
            {
                HelpLauncher.ShowHelp(GetType());
                e.Handled = true;
            }
        }

        public static bool HasPermissionsToLaunchForm(string formName) => FeatureTargetAuthorization.CanSessionAccessFeatureTarget(TargetType.Form, formName);

        public static bool HasPermissionToLaunchReport(string securityID) => FeatureTargetAuthorization.CanSessionAccessFeatureTarget(TargetType.ReportPage, securityID);

        // False when the signed-in user has a restricted role.
        public static bool CheckRestrictedUserGroup()
        {
            System.Collections.Generic.List<Role> roles;
            SAADesktopAPI.GetRolesForCurrentUser(out roles);
            return !roles.Any(r => r.Restricted);
        }
    }

    // Stand-in for the framework's form factory: creates a type of a loaded assembly by its full
    // name, with the given arguments for its constructor.
    public static class Assembly
    {
        public static object CreateFrom(string typeName, object arguments)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(typeName, false))
                .FirstOrDefault(t => t != null);
            if (type == null)
            {
                return null;
            }
            IFormArguments formArguments = arguments as IFormArguments;
            if (formArguments != null && type.GetConstructor(new[] { typeof(IFormArguments) }) != null)
            {
                return Activator.CreateInstance(type, formArguments);
            }
            return Activator.CreateInstance(type);
        }
    }
}
