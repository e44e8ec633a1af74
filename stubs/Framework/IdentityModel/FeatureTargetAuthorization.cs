// Stand-in for the identity model's feature target authorization
// (Sage.IdentityModel.Claims.Sage200.FeatureTargetAuthorization): whether the session's user
// reaches a target of that kind through the roles of the site data (SiteData).
using System.Linq;
using Sage.Common.Contexts;
using Sage.Common.Contracts;
using Sage.MMS.SAA.Client;

namespace Sage.IdentityModel.Claims.Sage200
{
    public static class FeatureTargetAuthorization
    {
        public static bool CanSessionAccessFeatureTarget(TargetType targetType, string targetId)
        {
            SiteData site = SiteData.Current;
            return site.TargetsOf(site.RolesOf(SessionContextValues.ActiveUserNumber))
                .Any(t => t.Type == targetType && t.Action == targetId);
        }
    }
}
