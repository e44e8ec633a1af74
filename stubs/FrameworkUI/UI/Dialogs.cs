// Stand-ins for the framework's small dialogs (Sage.Common.UI): the feedback form, whose text
// goes to the log as no feedback service is reached, and the notice shown when the display is
// scaled.
using System.Drawing;
using System.Windows.Forms;
using Sage.Common.Logging;

namespace Sage.Common.UI
{
    public class SendFeedbackForm : Form
    {
        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();
        private readonly TextBox _feedback = new TextBox { Multiline = true, Dock = DockStyle.Fill };

        public SendFeedbackForm()
        {
            Text = "Send Feedback";
            Size = new Size(420, 260);
            StartPosition = FormStartPosition.CenterParent;
            System.Windows.Forms.Button send = new System.Windows.Forms.Button { Text = "Send", Dock = DockStyle.Bottom };
            send.Click += (sender, e) =>
            {
                _logger.Info("Feedback: " + _feedback.Text);
                DialogResult = DialogResult.OK;
            };
            Controls.Add(_feedback);
            Controls.Add(send);
        }
    }

    public class ScreenSizePrompt : Form
    {
        public ScreenSizePrompt(string dpi)
        {
            Text = "Display scaling";
            Size = new Size(400, 150);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new System.Windows.Forms.Label
            {
                Text = "Your display is set to " + dpi + " DPI. Forms are designed for 96 DPI (100%) and may not show as intended.",
                Dock = DockStyle.Fill,
                Padding = new Padding(10)
            });
            System.Windows.Forms.Button ok = new System.Windows.Forms.Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}

namespace Sage.Common.MessageBox
{
    // Stand-in for the framework's message box of an accounting error.
    public static class ExceptionMessageBox
    {
        public static System.Windows.Forms.DialogResult Show(System.Exception exception) =>
            System.Windows.Forms.MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    // Stand-in for the framework's question whether to move the old own menu into favourites.
    public static class UpgradeMessageBox
    {
        public static System.Windows.Forms.DialogResult Show() =>
            System.Windows.Forms.MessageBox.Show(
                "Your own menu from the previous version can be moved into your favourites.\n\nYes moves it, No discards it, Cancel asks again next time.",
                "Upgrade menu", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
    }
}
