/*
 * A named list of SysInfo rows. The parameterless constructor gives an empty name and an empty
 * list, so SystemInfos starts out non-null.
 */
using System.Collections.Generic;

namespace StandardDesktop.Models
{
    public class SysInfoGroup
    {
        public SysInfoGroup(string name, List<SysInfo> systemInfos)
        {
            Name = name;
            SystemInfos = systemInfos;
        }

        public SysInfoGroup()
        {
            Name = string.Empty;
            SystemInfos = new List<SysInfo>();
        }

        public string Name { get; set; }
        public List<SysInfo> SystemInfos { get; set; }
    }
}
