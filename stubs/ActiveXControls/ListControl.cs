// Stands in for the list ActiveX control (ZALTETOList) behind AxZenreRex.AxZALTETOList: its
// properties keep the values set, and a new current item raises PreSelChange, then SelChange.
using ZenreRex;

namespace ActiveXControls
{
    public class ListControl : OcxControl<_DSGOListEvents>, _DSGOList
    {
        private Item currentItem;

        public ListStyle Style { get; set; }
        public SelectStyle SelectStyle { get; set; }
        public bool Sort { get; set; }
        public bool AllowRowSize { get; set; }
        public bool IntegralHeight { get; set; }
        public bool CaptionVisible { get; set; }
        public bool GuideVisible { get; set; }
        public string ImageList { get; set; }
        public string SmallImageList { get; set; }
        public int VisibleItems { get; set; }
        public short AlternateItems { get; set; }
        public uint AlternateBackColor { get; set; }
        public uint AlternateForeColor { get; set; }
        public uint AlternateHighlightedBackColor { get; set; }
        public uint AlternateHighlightedForeColor { get; set; }
        public int PagedCount { get; set; }
        public bool AutoRedraw { get; set; }
        public object DataSource { get; set; }
        public Columns Columns { get; set; }
        public Items Items { get; set; }
        public SelectedItems SelectedItems { get; set; }
        public OLEDragMode OLEDragMode { get; set; }
        public OLEDropMode OLEDropMode { get; set; }
        public Appearance Appearance { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public stdole.StdFont Font { get; set; }
        public int hWnd { get; set; }
        public bool Enabled { get; set; }
        public bool RefreshOnScroll { get; set; }
        public MousePointer MousePointer { get; set; }
        public bool AlwaysShowIcon { get; set; }

        public Item CurrentItem
        {
            get { return currentItem; }
            set
            {
                Raise(events => events.PreSelChange(value));
                currentItem = value;
                Raise(events => events.SelChange(value));
            }
        }

        public int Find(string Text, object Start, object Partial)
        {
            throw new System.NotSupportedException("Find: the list stand-in holds no item texts.");
        }

        public void Refresh()
        {
            throw NoWindow("Refresh");
        }

        public void OLEDrag()
        {
            throw NoWindow("OLEDrag");
        }

        public Item HitTest(double X, double Y)
        {
            throw NoWindow("HitTest");
        }

        public void AboutBox()
        {
            throw NoWindow("AboutBox");
        }
    }

    /// <summary>An item of the list or grid stand-in.</summary>
    public class ListItem : Item
    {
    }
}
