namespace SyreFen.HelperClasses
{
    using SyreFen.PanelDesigners;

    /// <summary>
    /// Panel Info object.
    /// </summary>
    public class PanelInfo
    {
        /// <summary>
        /// Gets or sets the PanelName property
        /// </summary>
        public string PanelName { get; set; }

        /// <summary>
        /// Gets or sets the PanelDesigner property
        /// </summary>
        public BasePanelDesigner PanelDesigner { get; set; }
    }
}
