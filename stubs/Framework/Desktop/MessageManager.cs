// Stand-in for the desktop framework's window-message helper (Sage.MMS.Desktop.Common): sends a
// string to another desktop's window as WM_COPYDATA. Windows of other processes cannot be
// reached here (Mono gives no window handles across processes), so the string is posted to the
// user's desktop mailbox folder, which the running desktop's instance watcher
// (Sage.Common.ApplicationInterface.InstanceWatcher) hands to its window as WM_COPYDATA.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Sage.MMS.Desktop.Common
{
    public enum WindowsMessages
    {
        COPYDATA = 0x004A
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }

    public static class MessageManager
    {
        public static string MailboxFolder =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sage200Desktop", "Messages");

        public static void SendWindowsStringMessage(int windowHandle, int wParam, string message)
        {
            Directory.CreateDirectory(MailboxFolder);
            string file = Path.Combine(MailboxFolder, Guid.NewGuid().ToString("N"));
            File.WriteAllText(file + ".tmp", wParam + "\n" + message);
            File.Move(file + ".tmp", file + ".msg");
        }
    }
}
