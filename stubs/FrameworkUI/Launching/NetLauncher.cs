// Stand-in for the desktop framework's launcher (Sage.MMS.Desktop.NetLauncher): opens a form by
// its type name through a launcher interface, with its arguments, when the desktop's check
// allows it, and reports each form it opened and closed. A form whose type is loaded is created
// with its arguments; the framework's and modules' own forms are not in this tree, so for those a
// plain window shows which form was launched, with which arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sage.Application.Factory;
using Sage.Common.UI;

namespace Sage.MMS.Desktop.NetLauncher
{
    public delegate bool CanLaunch(object name);

    public delegate void ItemLaunchedEventHandler(object sender, LaunchedEventArgs e);

    public delegate void ItemClosedEventHandler(object sender, LaunchedEventArgs e);

    public class LaunchedEventArgs : EventArgs
    {
        public LaunchedEventArgs(Form newForm, IntPtr parentHandle)
        {
            NewForm = newForm;
            ParentHandle = parentHandle;
        }

        public Form NewForm { get; }

        public IntPtr ParentHandle { get; }
    }

    public static class NetLauncherHelper
    {
        public static NetLauncher Create(CanLaunch canLaunchForm, CanLaunch canLaunchReport, DesktopApplication application, Hashtable parameters) =>
            new NetLauncher(canLaunchForm) { Parameters = parameters };
    }

    public class NetLauncher
    {
        private readonly CanLaunch _canLaunchForm;
        private readonly List<Form> _launched = new List<Form>();

        internal NetLauncher(CanLaunch canLaunchForm)
        {
            _canLaunchForm = canLaunchForm;
        }

        public event ItemLaunchedEventHandler ItemLaunched;

        public event ItemClosedEventHandler ItemClosed;

        // The values put in place of %USERID%, %DATASETID% and the like in launch arguments.
        public Hashtable Parameters { get; set; }

        public string DefaultInterface { get; set; }

        public Form LaunchApplication(string formName, IntPtr parentHandle) =>
            LaunchApplication(DefaultInterface, formName, null, parentHandle);

        public Form LaunchApplication(string launcherInterface, string formName, FormArguments arguments, IntPtr parentHandle)
        {
            if (!_canLaunchForm(formName))
            {
                return null;
            }
            Form form = Sage.MMS.Assembly.CreateFrom(formName, arguments) as Form ?? new LaunchedForm(formName, arguments);
            _launched.Add(form);
            form.FormClosed += (sender, e) =>
            {
                _launched.Remove(form);
                ItemClosed?.Invoke(this, new LaunchedEventArgs(form, parentHandle));
            };
            ItemLaunched?.Invoke(this, new LaunchedEventArgs(form, parentHandle));
            form.Show();
            return form;
        }

        public Form LaunchForm(string launcherInterface, string formName, FormArguments arguments) =>
            LaunchApplication(launcherInterface, formName, arguments, IntPtr.Zero);

        public void TerminateAll()
        {
            foreach (Form form in _launched.ToArray())
            {
                form.Close();
            }
        }
    }

    // The window standing for a form that is not in this tree.
    public class LaunchedForm : Form
    {
        public LaunchedForm(string formName, FormArguments arguments)
        {
            Text = formName.Substring(formName.LastIndexOf('.') + 1);
            Size = new Size(480, 240);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(10),
                Text = "Form launched: " + formName + Environment.NewLine
                    + "Arguments: " + (arguments == null ? "none" : arguments.ToString())
            });
        }
    }
}
