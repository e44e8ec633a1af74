// Stand-in for the framework's help launcher (Sage.MMS.Desktop.Help.HelpLauncher): opens a page
// of the help shipped in the program's Help folder with the system's viewer.
using System;
using System.Diagnostics;
using System.IO;

namespace Sage.MMS.Desktop.Help
{
    public static class HelpLauncher
    {
        /// <summary>Opens a help page given as "file#topic"; a missing file throws FileNotFoundException.</summary>
        public static void ShowHelp(string helpIdentifier)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", helpIdentifier.Split('#')[0]);
            if (!File.Exists(file))
            {
                throw new FileNotFoundException("The help file was not found.", file);
            }

            Process.Start(file);
        }

        /// <summary>Opens the help page of a form: the type's name in the Help folder.</summary>
        public static void ShowHelp(Type formType)
        {
            ShowHelp(formType.Name + ".htm");
        }

        /// <summary>Opens the help's contents page, index.htm in the Help folder.</summary>
        public static void ShowHelp()
        {
            ShowHelp("index.htm");
        }
    }
}
