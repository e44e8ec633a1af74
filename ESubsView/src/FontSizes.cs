/*
 * Named text sizes from 6 to 14 in steps of two.
 */
namespace ESubs.View
{
    public enum FontSizes
    {
        Tiny = 6,
        Small = 8,
        Normal = 10,
        Large = 12,
        Huge = 14
    }
}
