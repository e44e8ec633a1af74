/*
 * Lists two appearance styles with explicit values: flat is 0, three-dimensional is 1.
 */
namespace ValnoZa
{
    public enum Appearance
    {
        vbFlat = 0,
        vb3D = 1
    }
}
