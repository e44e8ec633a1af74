// The properties and methods that the list and grid stand-ins share: the properties keep the
// values set. Base of ListControl and GridControl.
using ZenreRex;

namespace ActiveXControls
{
    public abstract class ListBaseControl<TEvents> : OcxControl<TEvents> where TEvents : class
    {
        public bool Sort { get; set; }
        public bool AllowRowSize { get; set; }
        public bool IntegralHeight { get; set; }
        public bool CaptionVisible { get; set; }
        public bool GuideVisible { get; set; }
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
        public OLEDragMode OLEDragMode { get; set; }
        public OLEDropMode OLEDropMode { get; set; }
        public Appearance Appearance { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public stdole.StdFont Font { get; set; }
        public int hWnd { get; set; }
        public bool Enabled { get; set; }
        public MousePointer MousePointer { get; set; }

        /// <summary>
        /// Refresh, OLEDrag and AboutBox throw NotSupportedException in this stub, unlike the real
        /// ActiveX control, which acts on its own window.
        /// </summary>
        public void Refresh()
        {
            throw NoWindow("Refresh");
        }

        public void OLEDrag()
        {
            throw NoWindow("OLEDrag");
        }

        public void AboutBox()
        {
            throw NoWindow("AboutBox");
        }
    }
}
