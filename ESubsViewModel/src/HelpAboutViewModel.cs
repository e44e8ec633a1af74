/*
 * Supplies the About box's application name and a version string, read from the executing
 * assembly's file-version attribute on each access and printed as Major.Minor.Build.Revision.
 */
using System;
using System.Reflection;

namespace ESubs.ViewModel
{
    public class HelpAboutViewModel
    {
        public string ApplicationName { get; set; }
        public string VersionNumber { get
        {
            Version version = new Version((Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0] as AssemblyFileVersionAttribute).Version);
            return string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
        }}
    }
}
