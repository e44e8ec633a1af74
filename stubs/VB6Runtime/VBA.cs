// Stands in for VBA, the VB6 runtime's language library. Two sink helpers of BridaVan import its
// namespace and call none of its members; this empty module gives the namespace.
namespace VBA
{
    public static class Information
    {
    }
}
