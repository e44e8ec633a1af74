using System;
using System.Linq;

namespace SyreFen.Layouts
{
    /// <summary>
    /// This class is used to serialize the template for the layout
    /// and create the grid to which the panels will be mapped to
    /// </summary>
    public static class JsonSerializer
    {
        /// <summary>
        /// This method is used to serialize the json layout
        /// containing the layout grid
        /// </summary>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static LayoutGrid SerializeJson(string jsonString)
        {
            // Stays null if deserialization throws; the error is logged and the caller receives
            // null.
            LayoutGrid layoutGrid = null;
            
            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer oJS = new System.Web.Script.Serialization.JavaScriptSerializer();
                layoutGrid = oJS.Deserialize<LayoutGrid>(jsonString);
            }
            catch (Exception ex)
            {
                App._logger.Error("There has been a problem loading the json file from the Layouts", ex);
            }

            return layoutGrid;
        }
    }
}
