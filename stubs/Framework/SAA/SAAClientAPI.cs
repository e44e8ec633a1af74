// Stand-in for the permissions client's API (Sage.MMS.SAA.Client.SAAClientAPI): the roles, and the
// creation of a feature with a workspace target for a role, kept in SAA.xml (see SAAStore).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Sage.MMS.SAA.Client
{
    public static class SAAClientAPI
    {
        public static List<Role> GetRoles()
        {
            return SAAStore.Load().Elements("Role")
                .Select(r => new Role { Id = (int)r.Attribute("Id"), Name = (string)r.Attribute("Name") })
                .ToList();
        }

        /// <summary>Adds the feature; the messages returned tell why it could not be added (none on success).</summary>
        public static List<string> CreateFeatureAndTargetForWorkspace(string workspaceId, string workspaceName, int roleId, FeatureSource source)
        {
            var messages = new List<string>();
            var saa = SAAStore.Load();
            if (!saa.Elements("Role").Any(r => (int)r.Attribute("Id") == roleId))
            {
                messages.Add("The role " + roleId + " does not exist.");
            }
            else if (saa.Elements("Feature").Any(f => (string)f.Attribute("Name") == workspaceName && (string)f.Attribute("Role") == roleId.ToString()))
            {
                messages.Add("The feature '" + workspaceName + "' already exists for this role.");
            }
            else
            {
                saa.Add(new XElement("Feature",
                    new XAttribute("Name", workspaceName),
                    new XAttribute("Source", source),
                    new XAttribute("Role", roleId),
                    new XElement("Target", new XAttribute("Type", "Workspace"), new XAttribute("Id", workspaceId))));
                SAAStore.Save(saa);
            }

            return messages;
        }
    }
}
