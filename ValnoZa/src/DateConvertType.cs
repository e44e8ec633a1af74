namespace ValnoZa
{
    /// <summary>
    /// Lists three options named nearest, up and down, numbered 0, 1 and 2 by default.
    /// </summary>
    public enum DateConvertType
    {
        edNearest,
        edUp,
        edDown
    }
}
