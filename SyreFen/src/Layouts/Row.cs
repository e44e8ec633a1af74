using System;

namespace SyreFen.Layouts
{
    /// <summary>
    /// This class is a representation of the json file holding the 
    /// template for the layout, and specifies the row it will have to be in
    /// as well as the width of the panel
    /// </summary>
    [Serializable]
    public class Row
    {
        /// <summary>
        /// Lower-case names match the JSON keys, which JavaScriptSerializer maps by property name.
        /// </summary>
        public int colspan { get; set; }

        public string id { get; set; }

        /// <summary>
        /// Nested rows, which are placed inside the grid named by id.
        /// </summary>
        public Row[][] rows { get; set; }
    }
}
