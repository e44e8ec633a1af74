using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sage.Common.Contexts;
using Sage.Common.Contracts;
using Sage.MMS.SAA.Client;
using StandardDesktop;
using Xunit;

namespace Tests.Desktop
{
    [CollectionDefinition("Desktop", DisableParallelization = true)]
    public class DesktopCollection
    {
    }

    /// <summary>
    /// A site of the administration service stand-in for one test, whose user is this
    /// operating-system account (signed in without a prompt), and a user answering the desktop's
    /// dialogs: each modal window is recorded ("caption: text") and answered by the responder.
    /// </summary>
    internal sealed class DesktopSession : IDisposable
    {
        public const string ConfigurationAssistantFeature = "ECDBD890-D956-4025-B51A-27DFF9BF2DB9";

        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly string _root = Path.Combine(Path.GetTempPath(), "desktop-site-" + Guid.NewGuid().ToString("N"));
        private MainDesktopForm _desktop;

        public DesktopSession()
        {
            Directory.CreateDirectory(_root);
            Environment.SetEnvironmentVariable("DESKTOP_ROOT", _root);
            Site = new SiteData();
            Site.Companies.Add(new Company { Number = 1, Name = "Test Company" });
            Site.Users.Add(new User { Number = 1, Name = Environment.UserName, WindowsAuthentication = true, Roles = { "Administrator" } });
            Site.Roles.Add(new Role { Id = 1, Name = "Administrator" });
            _timer.Tick += (sender, e) => AnswerDialogs();
            _timer.Start();
        }

        public SiteData Site { get; }

        public string Root => _root;

        public List<string> Dialogs { get; } = new List<string>();

        // Gives the answer to a modal window, or null to leave it open. A window that another
        // dialog follows is to be acted on through BeginInvoke, as this runs inside a timer tick.
        public Func<Form, string, DialogResult?> Responder { get; set; } = (form, text) => DialogResult.OK;

        public void Permit(TargetType type, string action)
        {
            string guid = Guid.NewGuid().ToString();
            Site.Targets.Add(new Target { Guid = guid, Name = action, Action = action, Type = type });
            Site.Roles[0].Targets.Add(guid);
        }

        public MainDesktopForm OpenDesktop()
        {
            Site.Save();
            _desktop = new MainDesktopForm(new string[0]);
            if (!_desktop.ExitRequested)
            {
                _desktop.Show();
            }
            Pump();
            return _desktop;
        }

        // Runs the desktop's message loop for a while.
        public static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Runs a private event handler of the desktop, as a click does.
        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
            Pump();
        }

        public static T OpenForm<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        // A private field of the desktop's classes.
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        // Writes a program that records its start in the file "started" beside it.
        public static string FakeProgram(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, "#!/bin/sh\ntouch \"$(dirname \"$0\")/started\"\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return Path.Combine(folder, "started");
        }

        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Pump(50);
            }
            return condition();
        }

        private void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                string text = message != null ? (string)message.GetValue(form) : string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text));
                DialogResult? answer = Responder(form, text);
                if (answer.HasValue)
                {
                    Dialogs.Add(form.Text + ": " + text);
                    form.DialogResult = answer.Value;
                }
            }
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != _desktop && f.TopLevel).ToList())
            {
                form.Close();
            }
            Pump(100);
            if (_desktop != null && !_desktop.IsDisposed)
            {
                _desktop.Close();
                _desktop.Dispose();
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            _timer.Stop();
            _timer.Dispose();
            SAADesktopAPI.Logoff();
            SessionContextValues.LastLogonTime = DateTime.MinValue;
            Environment.SetEnvironmentVariable("DESKTOP_ROOT", null);
            try
            {
                Directory.Delete(_root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
