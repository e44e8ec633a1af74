// Stand-in for the framework's query editor launcher (Sage.Workspace.Core.QueryEditorLauncher):
// runs the query editor program from the program's folder and waits for it to close.
using System;
using System.Diagnostics;
using System.IO;

namespace Sage.Workspace.Core
{
    public static class QueryEditorLauncher
    {
        public static void Launch()
        {
            using (var process = Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QueryEditor.exe")))
            {
                process.WaitForExit();
            }
        }
    }
}
