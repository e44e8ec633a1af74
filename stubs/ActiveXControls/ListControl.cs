// Stands in for the list ActiveX control (ZALTETOList) behind AxZenreRex.AxZALTETOList: its
// properties keep the values set, and a new current item raises PreSelChange, then SelChange.
using ZenreRex;

namespace ActiveXControls
{
    public class ListControl : ListBaseControl<_DSGOListEvents>, _DSGOList
    {
        private Item currentItem;

        public ListStyle Style { get; set; }
        public SelectStyle SelectStyle { get; set; }
        public string ImageList { get; set; }
        public string SmallImageList { get; set; }
        public SelectedItems SelectedItems { get; set; }
        public bool RefreshOnScroll { get; set; }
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

        public Item HitTest(double X, double Y)
        {
            throw NoWindow("HitTest");
        }
    }

    /// <summary>An item of the list or grid stand-in.</summary>
    public class ListItem : Item
    {
    }
}
