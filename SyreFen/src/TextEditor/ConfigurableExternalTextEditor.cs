/*
 * Starts an external editor program and blocks until it exits. The executable is taken from a
 * fixed list of paths, the second entry by default, and the arguments are the current file name,
 * optionally followed by a prefix and the content part name.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace SyreFen.TextEditor
{
    public class ConfigurableExternalTextEditor : ITextEditor
    {
        string[] programs =
            {
                @"C:\Program Files (x86)\Sublime Text 2\sublime_text.exe",
                @"C:\Program Files (x86)\Notepad++\notepad++.exe",
                @"C:\Program Files (x86)\TextPad 5\TextPad.exe"
            };

        string executableFilePath = string.Empty;
        string currentFileName = string.Empty;
        string contentPartName = string.Empty;
        /// <summary>
        /// Used only when appendToCommandLine is true, placed directly before the content part
        /// name.
        /// </summary>
        string commandArgumentPrefix = @"";
        bool appendToCommandLine = false;

        public ConfigurableExternalTextEditor()
        {
            this.executableFilePath = programs[1];
        }

        /// <summary>
        /// Trims the text and wraps it in quotes after Id=, so " Foo " becomes Id="Foo" on the
        /// clipboard.
        /// </summary>
        private void SetClipboardText(string rawStr)
        {
            string clipboardText = string.Empty;
            clipboardText = string.Format("Id=\"{0}\"", rawStr.Trim());
            Clipboard.SetText(clipboardText);
        }

        /// <summary>
        /// With file name "a.xml", prefix "-p:" and part "X", appending gives "a.xml -p:X"; without
        /// it, just "a.xml".
        /// </summary>
        private string BuildCommandLineArguments()
        {
            StringBuilder commandLineArguments = new StringBuilder();
            commandLineArguments.Append(this.currentFileName);
            if (this.appendToCommandLine)
            {
                commandLineArguments.Append(string.Format(" {0}", this.commandArgumentPrefix));
                commandLineArguments.Append(this.contentPartName);
            }
            return commandLineArguments.ToString();
        }

        /// <summary>
        /// WaitForExit blocks the calling thread until the editor closes, and the using block then
        /// releases the process handle.
        /// </summary>
        public void DisplayEditor(object partObject)
        {
            using (Process process = new Process())
            {
                process.EnableRaisingEvents = true;
                process.StartInfo = new ProcessStartInfo(this.executableFilePath, BuildCommandLineArguments());
                process.Start();
                process.WaitForExit();
                var resultsCode = process.ExitCode;


            }
        }

        public void Load(object partObject)
        {
        }

        public event EventHandler<TextEditorCloseEventArgs> CloseEditor;
    }
}
