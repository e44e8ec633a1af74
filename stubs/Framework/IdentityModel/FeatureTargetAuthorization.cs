// Stand-in for the identity model's feature target authorization
// (Sage.IdentityModel.Claims.Sage200.FeatureTargetAuthorization): whether the session's user
// reaches a target through the features stored in SAA.xml.
using Sage.Common.Contexts;
using Sage.MMS.SAA.Client;

namespace Sage.IdentityModel.Claims.Sage200
{
    public static class FeatureTargetAuthorization
    {
        public static bool CanSessionAccessFeatureTarget(TargetType targetType, string targetId)
        {
            return SAAStore.HasAccess(SessionContextValues.ActiveUserNumber, targetType.ToString(), targetId);
        }
    }
}
