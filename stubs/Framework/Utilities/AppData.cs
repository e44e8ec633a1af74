// Stand-in for the framework's application data (Sage.Common.Utilities.AppData): the running
// program's product name.
using System.Reflection;

namespace Sage.Common.Utilities
{
    public static class AppData
    {
        public static string ApplicationName
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly() ?? typeof(AppData).Assembly;
                AssemblyProductAttribute product = entry.GetCustomAttribute<AssemblyProductAttribute>();
                return product?.Product ?? entry.GetName().Name;
            }
        }
    }
}
