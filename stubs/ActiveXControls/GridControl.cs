// Stands in for the grid ActiveX control (ZALTETOGrid) behind AxZenreRex.AxZALTETOGrid: its
// properties keep the values set, and a new current cell raises PreSelChange, then SelChange.
using ZenreRex;

namespace ActiveXControls
{
    public class GridControl : ListBaseControl<_DSGOGridEvents>, _DSGOGrid
    {
        private Cell currentCell;

        public bool GridLinesVisible { get; set; }
        public int FixedItemCount { get; set; }
        public Item CurrentItem { get; set; }
        public bool Dirty { get; set; }
        public bool ValidateOnLostFocus { get; set; }
        public bool AutoCalculate { get; set; }
        public Cell NextCell { get; set; }
        public bool AllowBlankLastRow { get; set; }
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

        public Cell HitTest(double X, double Y)
        {
            throw NoWindow("HitTest");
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
