// Stand-in for the sign-in service's dialogs (Sage.Common.IdentityProvider): the user name and
// password prompt, and the choice among the companies the user may open. The users and
// companies are the administration service's site data (Sage.MMS.SAA.Client).
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.MMS.SAA.Client;

namespace Sage.Common.IdentityProvider
{
    public static class SignInDialog
    {
        // False when the user cancels.
        public static bool Prompt(string applicationName, out string userName, out string password)
        {
            using (Form form = NewDialog(applicationName + " - Sign in"))
            {
                TextBox user = new TextBox { Name = "userName", Left = 110, Top = 15, Width = 200 };
                TextBox secret = new TextBox { Name = "password", Left = 110, Top = 45, Width = 200, UseSystemPasswordChar = true };
                form.Controls.Add(new Label { Text = "User name:", Left = 15, Top = 18, AutoSize = true });
                form.Controls.Add(new Label { Text = "Password:", Left = 15, Top = 48, AutoSize = true });
                form.Controls.Add(user);
                form.Controls.Add(secret);
                bool ok = form.ShowDialog() == DialogResult.OK;
                userName = user.Text;
                password = secret.Text;
                return ok;
            }
        }

        // The chosen company, or null when the user cancels.
        public static Company ChooseCompany(string applicationName, IList<Company> companies, int defaultCompany)
        {
            using (Form form = NewDialog(applicationName + " - Select company"))
            {
                ComboBox list = new ComboBox { Name = "company", Left = 15, Top = 30, Width = 295, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
                list.Items.AddRange(companies.Cast<object>().ToArray());
                list.SelectedItem = companies.FirstOrDefault(c => c.Number == defaultCompany) ?? companies.First();
                form.Controls.Add(list);
                return form.ShowDialog() == DialogResult.OK ? (Company)list.SelectedItem : null;
            }
        }

        private static Form NewDialog(string title)
        {
            Form form = new Form
            {
                Text = title,
                ClientSize = new Size(330, 120),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                MaximizeBox = false,
                MinimizeBox = false
            };
            Button ok = new Button { Name = "ok", Text = "OK", Left = 150, Top = 82, DialogResult = DialogResult.OK };
            Button cancel = new Button { Name = "cancel", Text = "Cancel", Left = 235, Top = 82, DialogResult = DialogResult.Cancel };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return form;
        }
    }
}
