namespace SyreFen.Layouts
{
    /// <summary>
    /// How a layout change moves the panel count: up, down or not at all.
    /// </summary>
    public enum LayoutChangeDirection
    {
        Same,
        Upgrade,
        Downgrade
    }
}
