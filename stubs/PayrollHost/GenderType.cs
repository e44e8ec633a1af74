// Stand-in for the payroll host's type library (the host program is not here). The host's
// providers hand this enum in, so the library declares it, in the module's namespace.
namespace ESubs.Model.Interfaces
{
    public enum GenderType
    {
        Male,
        Female
    }
}
