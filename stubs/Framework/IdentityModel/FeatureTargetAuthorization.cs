// Stand-in for the identity model's feature target authorization
// (Sage.IdentityModel.Claims.Sage200.FeatureTargetAuthorization): whether the session's user
// reaches a target of that kind, as the administration service answers it (SAADesktopAPI).
using Sage.Common.Contexts;
using Sage.Common.Contracts;
using Sage.MMS.SAA.Client;

namespace Sage.IdentityModel.Claims.Sage200
{
    public static class FeatureTargetAuthorization
    {
        public static bool CanSessionAccessFeatureTarget(TargetType targetType, string targetId)
        {
            bool hasAccess;
            SAADesktopAPI.HasUserAccessToTarget(SessionContextValues.ActiveUserNumber, (int)targetType, targetId, out hasAccess);
            return hasAccess;
        }
    }
}
