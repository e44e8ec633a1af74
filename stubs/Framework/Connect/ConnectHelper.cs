// Stand-in for the framework's connect helper (Sage.MMS.Connect.ConnectHelper): joins the session
// that the desktop's logon keeps in the file session.xml of the user's local application data
// (<Session Id="..." UserNumber="1" />); without it the program is not connected.
using System;
using System.IO;
using System.Xml.Linq;
using Sage.Common.Contexts;

namespace Sage.MMS.Connect
{
    public class ConnectHelper
    {
        public static string SessionFilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Desktop", "session.xml");

        public bool IsConnected { get; private set; }

        public void Connect()
        {
            IsConnected = false;
            if (File.Exists(SessionFilePath))
            {
                var session = XElement.Load(SessionFilePath);
                SessionContextValues.SessionID = (string)session.Attribute("Id");
                SessionContextValues.ActiveUserNumber = (int?)session.Attribute("UserNumber") ?? 0;
                IsConnected = !string.IsNullOrEmpty(SessionContextValues.SessionID) && SessionContextValues.ActiveUserNumber > 0;
            }
        }
    }
}
