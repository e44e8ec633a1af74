// Stand-in for the identity model's target types (Sage.IdentityModel.Claims.Sage200.TargetType).
namespace Sage.IdentityModel.Claims.Sage200
{
    public enum TargetType
    {
        Workspace
    }
}
