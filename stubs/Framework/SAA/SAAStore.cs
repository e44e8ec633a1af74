// Stand-in for the permissions service's data (users, roles, features and their targets), kept in
// the file SAA.xml in the site's root folder:
//   <SAA>
//     <User Number="1" Name="manager" CanEditWorkspaces="true"><Role Id="1" /></User>
//     <Role Id="1" Name="Administrators" />
//     <Feature Name="..." Source="..." Role="1"><Target Type="Workspace" Id="..." /></Feature>
//   </SAA>
// A user reaches a target through a feature assigned to one of the user's roles.
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Sage.MMS.SAA.Client
{
    internal static class SAAStore
    {
        private static readonly object _sync = new object();

        internal static string FilePath => Path.Combine(Paths.RootPath, "SAA.xml");

        internal static XElement Load()
        {
            lock (_sync)
            {
                return File.Exists(FilePath) ? XElement.Load(FilePath) : new XElement("SAA");
            }
        }

        internal static void Save(XElement saa)
        {
            lock (_sync)
            {
                saa.Save(FilePath);
            }
        }

        internal static XElement User(XElement saa, int userNumber)
        {
            return saa.Elements("User").FirstOrDefault(u => (int?)u.Attribute("Number") == userNumber);
        }

        internal static bool HasAccess(int userNumber, string targetType, string targetId)
        {
            var saa = Load();
            var user = User(saa, userNumber);
            if (user == null)
            {
                return false;
            }

            var roles = user.Elements("Role").Select(r => (string)r.Attribute("Id")).ToList();
            return saa.Elements("Feature")
                .Where(f => roles.Contains((string)f.Attribute("Role")))
                .SelectMany(f => f.Elements("Target"))
                .Any(t => (string)t.Attribute("Id") == targetId && (targetType == null || (string)t.Attribute("Type") == targetType));
        }
    }
}
