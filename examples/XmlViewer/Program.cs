// Example: shows a small XML file through an XSL stylesheet in the XML viewer control (SageCPGUIControls),
// and prints the page shown. With --close the window closes once the page is shown.
using System;
using System.IO;
using System.Windows.Forms;
using Sage.CP.GUI.Controls;

namespace XmlViewer
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            Form form = new Form { Text = "XML viewer", Width = 640, Height = 480 };
            ExplorerExt viewer = new ExplorerExt { Dock = DockStyle.Fill };
            form.Controls.Add(viewer);
            form.Shown += (sender, e) =>
            {
                using (StreamReader xsl = new StreamReader(Path.Combine(folder, "accounts.xsl")))
                using (StreamReader xml = new StreamReader(Path.Combine(folder, "accounts.xml")))
                    viewer.Load(xsl, xml);
                Console.WriteLine(viewer.Controls[0].Text);
                if (Array.IndexOf(args, "--close") >= 0)
                    form.Close();
            };
            Application.Run(form);
        }
    }
}
