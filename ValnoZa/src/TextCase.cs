namespace ValnoZa
{
    /// <summary>
    /// Lists three text case choices with explicit values: any case is 0, uppercase 1, lowercase 2.
    /// </summary>
    public enum TextCase
    {
        edAnyCase = 0,
        edUppercase = 1,
        edLowercase = 2
    }
}
