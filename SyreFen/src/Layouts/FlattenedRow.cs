namespace SyreFen.Layouts
{
    /// <summary>
    /// This class is used to hold the data after processing the json
    /// file containing the layout. RowId represents which row the panel
    /// should be in, the PanelName is the name of the panel, and PanelSpan is
    /// the column width. 
    /// </summary>
    public class FlattenedRow
    {
        public int RowId { get; set; }

        public string PanelName { get; set; }

        public int PanelSpan { get; set; }

        /// <summary>
        /// Id of the enclosing row; empty for top-level entries.
        /// </summary>
        public string ContainerPanel { get; set; }
    }
    
}
