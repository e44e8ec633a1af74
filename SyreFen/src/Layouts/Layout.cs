/*
 * Plain holder for a layout's names, description, root element and content panels, with get/set
 * accessors and no validation.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace SyreFen.Layouts
{
    /// <summary>
    /// This class contains all of the components 
    /// making up a workspace such as the name, a description
    /// and the grid and panels containing the views
    /// </summary>
    public class Layout
    {
        public Layout()
        {
            // Starting with an empty list lets callers Add panels without checking for null; the
            // ContentPanels setter replaces the list and also accepts null.
            _contentPanels = new List<Panel>();
        }
        #region Private members

        private string _name;
        /// <summary>
        /// LayoutProvider puts the name exactly as stored here, and puts the name with its leading
        /// number removed in Name.
        /// </summary>
        private string _originalName;
        private string _description;
        /// <summary>
        /// The root element that is shown; ContentPanels holds grids found inside it.
        /// </summary>
        private Panel _layoutElement;
        private ICollection<Panel> _contentPanels;

        #endregion

        #region Public members

        public string OriginalName
        {
            get { return _originalName; }
            set { _originalName = value; }
        }

        public string Name 
        {
            get { return _name; }
            set { _name = value; }
        }
        public Panel LayoutElement 
        { 
            get { return _layoutElement; } 
            set { _layoutElement = value; } 
        }
        public ICollection<Panel> ContentPanels 
        { 
            get { return _contentPanels; } 
            set { _contentPanels = value; } 
        }
        public string Description 
        {
            get 
            { 
                return _description; 
            } 
            set 
            { 
                _description = value; 
            } 
        }
        #endregion
    }
}
