// Stand-in for the permissions client's paths (Sage.MMS.SAA.Client.Paths): the site's root folder
// (shared data of the site), from the environment variable DESKTOP_ROOT, else the program's folder.
using System;

namespace Sage.MMS.SAA.Client
{
    public static class Paths
    {
        public static string RootPath
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("DESKTOP_ROOT");
                return string.IsNullOrEmpty(root) ? AppDomain.CurrentDomain.BaseDirectory : root;
            }
        }
    }
}
