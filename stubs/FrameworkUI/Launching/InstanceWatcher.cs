// Stand-in for the framework's instance watcher (Sage.Common.ApplicationInterface): while it
// watches, strings that other programs post to the desktop mailbox
// (Sage.MMS.Desktop.Common.MessageManager) are handed to this program's main window as
// WM_COPYDATA messages, on the window's thread.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sage.MMS.Desktop.Common;

namespace Sage.Common.ApplicationInterface
{
    public class InstanceWatcher
    {
        private FileSystemWatcher _watcher;
        private readonly object _sync = new object();

        public void StartWatching()
        {
            Directory.CreateDirectory(MessageManager.MailboxFolder);
            _watcher = new FileSystemWatcher(MessageManager.MailboxFolder, "*.msg");
            _watcher.Created += (sender, e) => Deliver(e.FullPath);
            _watcher.Renamed += (sender, e) => Deliver(e.FullPath);
            _watcher.EnableRaisingEvents = true;
        }

        public void StopWatching()
        {
            _watcher?.Dispose();
            _watcher = null;
        }

        // The main window: the visible top-level window that no other window owns.
        private static Form MainWindow =>
            System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.TopLevel && f.Visible && f.Owner == null && f.IsHandleCreated && f.ShowInTaskbar);

        private void Deliver(string file)
        {
            string[] parts;
            lock (_sync)
            {
                if (!File.Exists(file))
                {
                    return;
                }
                parts = File.ReadAllText(file).Split(new[] { '\n' }, 2);
                File.Delete(file);
            }
            Form window = MainWindow;
            window?.BeginInvoke(new Action(() => SendCopyData(window, int.Parse(parts[0]), parts[1])));
        }

        private static void SendCopyData(Form window, int wParam, string text)
        {
            COPYDATASTRUCT data = new COPYDATASTRUCT { dwData = new IntPtr(wParam), cbData = text.Length + 1, lpData = text };
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
            try
            {
                Marshal.StructureToPtr(data, pointer, false);
                Message message = Message.Create(window.Handle, (int)WindowsMessages.COPYDATA, IntPtr.Zero, pointer);
                object[] arguments = { message };
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, arguments);
                Marshal.DestroyStructure(pointer, typeof(COPYDATASTRUCT));
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }
    }
}
