/*
 * Contract for one information section, returned as a label-to-value dictionary on each call.
 */
using System.Collections.Generic;

namespace StandardDesktop.Models
{
    internal interface ISystemInfo
    {
        Dictionary<string, string> GetSystemInformations();
    }
}
