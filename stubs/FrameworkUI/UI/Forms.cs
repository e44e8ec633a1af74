// Stand-ins for the framework's plain forms (Sage.Common.UI): the themed form, the splash screen
// with its status line, the progress form and the toast notification; the optional features of
// a framework form (Sage.Accounting.Common.Forms).
using System;
using System.Drawing;
using System.Windows.Forms;
using Sage.Common.Utilities;

namespace Sage.Common.UI
{
    public class ThemedForm : Form
    {
        public ThemedForm()
        {
            BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PrimaryBackground);
        }
    }

    // Shows the program's name and the start-up step that StatusMessage names, from any thread.
    public class SplashScreenForm : Form
    {
        private static volatile string _statusMessage = string.Empty;
        private readonly System.Windows.Forms.Label _status = new System.Windows.Forms.Label { Dock = DockStyle.Bottom, Height = 24 };
        private readonly Timer _timer = new Timer { Interval = 100 };

        public SplashScreenForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(420, 160);
            ShowInTaskbar = false;
            BackColor = ThemeSupport.GetSageUIColour(SageUIColour.Header);
            ForeColor = ThemeSupport.GetSageUIColour(SageUIColour.Neutral);
            Controls.Add(new System.Windows.Forms.Label { Text = AppData.ApplicationName, Dock = DockStyle.Fill, Font = new Font(Font.FontFamily, 16), TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(_status);
            _timer.Tick += (sender, e) => _status.Text = _statusMessage;
            _timer.Start();
        }

        public static string StatusMessage
        {
            get { return _statusMessage; }
            set { _statusMessage = value ?? string.Empty; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class ProgressForm : Form
    {
        private readonly System.Windows.Forms.Label _description = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 30 };
        private readonly ProgressBar _bar = new ProgressBar { Dock = DockStyle.Top };
        private readonly System.Windows.Forms.Button _cancel = new System.Windows.Forms.Button { Text = "Cancel", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

        public ProgressForm()
        {
            Size = new Size(360, 130);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(_bar);
            Controls.Add(_description);
            Controls.Add(_cancel);
            _cancel.Click += (sender, e) => Close();
        }

        public bool CancelButtonVisible
        {
            get { return _cancel.Visible; }
            set { _cancel.Visible = value; }
        }

        public string Description
        {
            get { return _description.Text; }
            set { _description.Text = value; }
        }

        public int Maximum
        {
            get { return _bar.Maximum; }
            set { _bar.Maximum = value; }
        }

        public int Current
        {
            get { return _bar.Value; }
            set { _bar.Value = Math.Min(value, _bar.Maximum); }
        }
    }

    public enum ToastStatus
    {
        Success,
        Error
    }

    // A small borderless note; the controller places it by its bottom-right corner.
    public class ToastNotification : Form
    {
        public ToastNotification(string title, string message, ToastStatus status)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(260, 70);
            Text = title;
            BackColor = status == ToastStatus.Success ? Color.FromArgb(220, 240, 220) : Color.FromArgb(250, 220, 220);
            Controls.Add(new System.Windows.Forms.Label { Text = message, Dock = DockStyle.Fill, Padding = new Padding(6) });
            Controls.Add(new System.Windows.Forms.Label { Text = title, Dock = DockStyle.Top, Font = new Font(Font, FontStyle.Bold), Padding = new Padding(6, 6, 6, 0) });
        }

        public Point BottomRightLocation { get; set; }
    }

    public static class ToastNotificationController
    {
        // Shown for four seconds.
        public static void ShowNotification(ToastNotification toast, Form owner)
        {
            toast.Location = new Point(toast.BottomRightLocation.X - toast.Width, toast.BottomRightLocation.Y - toast.Height);
            toast.Show(owner);
            Timer timer = new Timer { Interval = 4000 };
            timer.Tick += (sender, e) =>
            {
                timer.Dispose();
                toast.Close();
            };
            timer.Start();
        }
    }

    public enum HomePageType
    {
        Application,
        UserCustom,
        HomePage,
        ApplicationHomePage
    }
}

namespace Sage.Accounting.Common.Forms
{
    [Flags]
    public enum FormCapabilities
    {
        None = 0,
        HelpButtonSupported = 1
    }
}
