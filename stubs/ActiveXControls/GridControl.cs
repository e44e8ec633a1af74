// Stands in for the grid ActiveX control (ZALTETOGrid) behind AxZenreRex.AxZALTETOGrid: its
// properties keep the values set, and a new current cell raises PreSelChange, then SelChange.
using ZenreRex;

namespace ActiveXControls
{
    public class GridControl : OcxControl<_DSGOGridEvents>, _DSGOGrid
    {
        private Cell currentCell;

        public bool AllowRowSize { get; set; }
        public bool IntegralHeight { get; set; }
        public bool CaptionVisible { get; set; }
        public bool GuideVisible { get; set; }
        public bool GridLinesVisible { get; set; }
        public int FixedItemCount { get; set; }
        public int VisibleItems { get; set; }
        public short AlternateItems { get; set; }
        public uint AlternateBackColor { get; set; }
        public uint AlternateForeColor { get; set; }
        public uint AlternateHighlightedBackColor { get; set; }
        public uint AlternateHighlightedForeColor { get; set; }
        public object DataSource { get; set; }
        public Columns Columns { get; set; }
        public Items Items { get; set; }
        public Item CurrentItem { get; set; }
        public bool Dirty { get; set; }
        public OLEDragMode OLEDragMode { get; set; }
        public OLEDropMode OLEDropMode { get; set; }
        public Appearance Appearance { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public stdole.StdFont Font { get; set; }
        public int hWnd { get; set; }
        public bool Enabled { get; set; }
        public bool AutoRedraw { get; set; }
        public bool Sort { get; set; }
        public bool ValidateOnLostFocus { get; set; }
        public bool AutoCalculate { get; set; }
        public Cell NextCell { get; set; }
        public int PagedCount { get; set; }
        public bool AllowBlankLastRow { get; set; }
        public MousePointer MousePointer { get; set; }
        public bool IgnoreForwardSlash { get; set; }

        public Cell CurrentCell
        {
            get { return currentCell; }
            set
            {
                Raise(events => events.PreSelChange(value));
                currentCell = value;
                Raise(events => events.SelChange(value));
            }
        }

        public void Refresh()
        {
            throw NoWindow("Refresh");
        }

        public void OLEDrag()
        {
            throw NoWindow("OLEDrag");
        }

        public Cell HitTest(double X, double Y)
        {
            throw NoWindow("HitTest");
        }

        public void AboutBox()
        {
            throw NoWindow("AboutBox");
        }
    }

    /// <summary>A cell of the grid stand-in.</summary>
    public class GridCell : Cell
    {
        public void ShowPopup()
        {
            throw new System.NotSupportedException("ShowPopup: the grid stand-in has no window.");
        }
    }
}
