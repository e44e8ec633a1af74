/*
 * Holds serializable details for an error report: when it happened, the OS version, the .NET
 * Framework versions listed in the registry, and an exception's message and stack traces. The
 * constructors chain from exception to message to the default one, so every report first gets its
 * date, time and environment snapshot. StackEntry keeps the file, line and method of one stack
 * frame.
 */
using System;
using System.Collections.Generic;

namespace ESubs.View
{
    [Serializable]
    public class StackEntry
    {
        public StackEntry(System.Diagnostics.StackFrame frame)
        {
            // Without debug symbols, the file name is null and the line is 0.
            Filename = frame.GetFileName();
            Line = frame.GetFileLineNumber();
            Method = frame.GetMethod().Name;
        }

        public string Filename { get; set; }
        public int Line { get; set; }
        public string Method { get; set; }
    }

    [Serializable]
    public class WizardError
    {
        public WizardError()
        {
            this.Date = DateTime.Now.ToShortDateString();
            this.Time = DateTime.Now.ToShortTimeString();
            this.OperatingSystem = System.Environment.OSVersion.Version.ToString();
            this.DotNetVersions = new List<string>();

            // Each subkey's Name is its full registry path. DirectoryInfo.Name takes the part
            // after the last backslash, and only names starting with v are kept. If the NDP key is
            // absent, OpenSubKey returns null and the constructor throws.
            var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\");
            foreach (String subkey in key.GetSubKeyNames())
            {
                var child = key.OpenSubKey(subkey);
                var path = child.Name;
                var directoryInfo = new System.IO.DirectoryInfo(path);
                var name = directoryInfo.Name;
                if (name.StartsWith("v"))
                {
                    this.DotNetVersions.Add(name);
                }
            }
        }

        public WizardError(string message) : this()
        {
            this.Message = message;
        }

        public WizardError(Exception ex) : this(ex.Message)
        {
            this.StackTrace = ex.StackTrace;

            if (ex.InnerException != null)
            {
                if (!String.IsNullOrEmpty(ex.InnerException.Message))
                {
                    this.InnerMessage = ex.InnerException.Message;
                }

                if (!String.IsNullOrEmpty(ex.InnerException.StackTrace))
                {
                    this.InnerStackTrace = ex.InnerException.StackTrace;
                }
            }
        }


        public string Date { get; set; }
        public string Time { get; set; }
        public string OperatingSystem { get; set; }
        public List<string> DotNetVersions { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
        public string InnerMessage { get; set; }
        public string InnerStackTrace { get; set; }
    }
}
