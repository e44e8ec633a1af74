// Stand-in for the framework's help launcher (Sage.MMS.Desktop.Help.HelpLauncher). The program's
// help is not in this tree: asking for a page opens a plain window naming the help page asked for.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sage.MMS.Desktop.Help
{
    public static class HelpLauncher
    {
        /// <summary>Shows a help page given as "file#topic".</summary>
        public static void ShowHelp(string helpIdentifier)
        {
            Form window = new Form { Text = "Help - " + helpIdentifier, Size = new Size(480, 200), StartPosition = FormStartPosition.CenterScreen };
            window.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(10),
                Text = "Help page: " + helpIdentifier
            });
            window.Show();
        }

        /// <summary>Shows the help page of a form: the type's name.</summary>
        public static void ShowHelp(Type formType)
        {
            ShowHelp(formType.Name + ".htm");
        }

        /// <summary>Shows the help's contents page, index.htm.</summary>
        public static void ShowHelp()
        {
            ShowHelp("index.htm");
        }
    }
}
