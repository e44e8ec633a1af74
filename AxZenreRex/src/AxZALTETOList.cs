/*
 * Wraps a hosted ActiveX list control as a Windows Forms control. AxHost creates the COM object
 * from the class ID passed to the base constructor, AttachInterfaces stores its dispatch interface
 * in ocx, and each property and public method reaches the control through that field. Until ocx is
 * set, Font and Enabled fall back to the inherited Control values, while all other properties and
 * public methods throw InvalidActiveXStateException. Events flow the other way: CreateSink
 * connects a sink object to the control's _DSGOListEvents connection point, and the internal
 * RaiseOn methods invoke the delegates gathered by the public event accessors. CreateSink keeps a
 * cookie that DetachSink later uses to disconnect.
 */
namespace AxZenreRex {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// ActiveX Control Container for .NET applications
    /// </summary>
    [DesignTimeVisible(true)]
    [DefaultEvent("SelChange")]
    [ClsidAttribute("{1813C484-B658-11D0-9DF0-008048AADD4E}")]
    public class AxZALTETOList : AxHost {
        
        /// <summary>
        /// Typed interface of the live control, assigned only in AttachInterfaces. It is null
        /// before the control exists, or if the cast there fails. Every forwarding member tests for
        /// that null state before touching the control.
        /// </summary>
        private ZenreRex._DSGOList ocx;

        /// <summary>
        /// Sink object passed to the connection point in CreateSink. It is built with a reference
        /// to this host, and this field keeps it reachable from the .NET side for as long as the
        /// connection is meant to last.
        /// </summary>
        private AxZALTETOListEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection handle returned when the sink is advised on the control; DetachSink
        /// disconnects through it. If CreateSink's try block failed, it stays null, and the
        /// exception DetachSink's call then raises is absorbed by its catch.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// Delegate for event KeyPress
        /// </summary>
        private _DSGOListEvents_KeyPressEventHandler _DSGOListEvents_KeyPressEvent;

        /// <summary>
        /// Delegate for event KeyDown
        /// </summary>
        private _DSGOListEvents_KeyDownEventHandler _DSGOListEvents_KeyDownEvent;

        /// <summary>
        /// Delegate for event KeyUp
        /// </summary>
        private _DSGOListEvents_KeyUpEventHandler _DSGOListEvents_KeyUpEvent;

        /// <summary>
        /// Delegate for event SelChange
        /// </summary>
        private _DSGOListEvents_SelChangeEventHandler _DSGOListEvents_SelChangeEvent;

        /// <summary>
        /// Delegate for event DblClk
        /// </summary>
        private _DSGOListEvents_DblClkEventHandler _DSGOListEvents_DblClkEvent;

        /// <summary>
        /// Delegate for event MouseClick
        /// </summary>
        private _DSGOListEvents_MouseClickEventHandler _DSGOListEvents_MouseClickEvent;

        /// <summary>
        /// Delegate for event CaptionMouseClick
        /// </summary>
        private _DSGOListEvents_CaptionMouseClickEventHandler _DSGOListEvents_CaptionMouseClickEvent;

        /// <summary>
        /// Delegate for event PreSelChange
        /// </summary>
        private _DSGOListEvents_PreSelChangeEventHandler _DSGOListEvents_PreSelChangeEvent;

        /// <summary>
        /// Delegate for event PagedFill
        /// </summary>
        private _DSGOListEvents_PagedFillEventHandler _DSGOListEvents_PagedFillEvent;

        /// <summary>
        /// Delegate for event OLECompleteDrag
        /// </summary>
        private _DSGOListEvents_OLECompleteDragEventHandler _DSGOListEvents_OLECompleteDragEvent;

        /// <summary>
        /// Delegate for event OLEDragDrop
        /// </summary>
        private _DSGOListEvents_OLEDragDropEventHandler _DSGOListEvents_OLEDragDropEvent;

        /// <summary>
        /// Delegate for event OLEDragOver
        /// </summary>
        private _DSGOListEvents_OLEDragOverEventHandler _DSGOListEvents_OLEDragOverEvent;

        /// <summary>
        /// Delegate for event OLEGiveFeedback
        /// </summary>
        private _DSGOListEvents_OLEGiveFeedbackEventHandler _DSGOListEvents_OLEGiveFeedbackEvent;

        /// <summary>
        /// Delegate for event OLEStartDrag
        /// </summary>
        private _DSGOListEvents_OLEStartDragEventHandler _DSGOListEvents_OLEStartDragEvent;

        /// <summary>
        /// Delegate for event StateChange
        /// </summary>
        private _DSGOListEvents_StateChangeEventHandler _DSGOListEvents_StateChangeEvent;

        /// <summary>
        /// Delegate for event PostStateChange
        /// </summary>
        private System.EventHandler _DSGOListEvents_PostStateChangeEvent;

        /// <summary>
        /// Delegate for event PreItemLostFocus
        /// </summary>
        private System.EventHandler _DSGOListEvents_PreItemLostFocusEvent;

        /// <summary>
        /// Delegate for event DrillDownButtonClick
        /// </summary>
        private System.EventHandler _DSGOListEvents_DrillDownButtonClickEvent;
        
        /// <summary>
        /// The string must name the same class ID as the ClsidAttribute on the class, because
        /// AxHost uses this argument to create the COM object. Changing one without the other makes
        /// the designer attribute and the created control disagree.
        /// </summary>
        public AxZALTETOList() : 
                base("1813C484-B658-11D0-9DF0-008048AADD4E") {
            // Registers AboutBox with AxHost so a host such as the designer can offer an About
            // command. That method throws InvalidActiveXStateException if it runs before ocx is
            // attached, so the command only works once the control exists.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }
        
        /// <summary>
        /// Hidden serialization keeps the designer from writing this value into generated
        /// initialization code; at design time AxHost carries the control's settings in its own
        /// persisted state instead. The DispId matches the member to its dispatch identifier on the
        /// control's interface.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual ZenreRex.ListStyle Style {
            get {
                // This guard appears on every ActiveX-backed member here except Font and Enabled.
                // Nothing is cached on the .NET side while ocx is null, so a value assigned before
                // the control is created is lost: the setter throws instead of storing it.
                if ((ocx == null)) {
                    // The exception carries the member name and the access kind, here PropertyGet,
                    // so the message shows which access happened too early.
                    throw new AxHost.InvalidActiveXStateException("Style", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Style;
            }
            set {
                if ((ocx == null)) {
                    // Same guard for writes, reported as PropertySet. No value is kept for later
                    // replay, so a caller must wait until the control has been created and
                    // attached.
                    throw new AxHost.InvalidActiveXStateException("Style", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes straight to the control with no range or enum check here. Any
                // ListStyle value, including one cast from an undefined number, is passed on, and
                // the control decides how to handle it.
                ocx.Style = value;
            }
        }
        
        /// <summary>
        /// The attribute order differs between properties but has no effect; each accessor follows
        /// the same guard-then-forward pattern as Style.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ZenreRex.SelectStyle SelectStyle {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SelectStyle;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SelectStyle = value;
            }
        }
        
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Sort {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Sort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reads the control's current value on every call; nothing is cached, so the
                // result reflects changes the control made itself.
                return ocx.Sort;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Sort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Sort = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual bool AllowRowSize {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowRowSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowRowSize;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowRowSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowRowSize = value;
            }
        }
        
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IntegralHeight {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IntegralHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IntegralHeight;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IntegralHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IntegralHeight = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual bool CaptionVisible {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptionVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CaptionVisible;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptionVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CaptionVisible = value;
            }
        }
        
        [DispId(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool GuideVisible {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("GuideVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.GuideVisible;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("GuideVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GuideVisible = value;
            }
        }
        
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ImageList {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ImageList", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ImageList;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ImageList", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ImageList = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual string SmallImageList {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SmallImageList", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SmallImageList;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SmallImageList", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SmallImageList = value;
            }
        }
        
        /// <summary>
        /// The int is forwarded without bounds checking. Zero, negative or very large counts reach
        /// the control as given, and any error it raises surfaces from this setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual int VisibleItems {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VisibleItems", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VisibleItems;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VisibleItems", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.VisibleItems = value;
            }
        }
        
        [DispId(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short AlternateItems {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlternateItems", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AlternateItems;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlternateItems", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AlternateItems = value;
            }
        }
        
        /// <summary>
        /// ComAliasName records that the control stores this color as an unsigned 32-bit OLE color.
        /// The .NET Color is converted on every get and set, so a value read back may differ from
        /// the Color originally assigned, for example in its name or alpha.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        [ComAliasName("System.UInt32")]
        public virtual Color AlternateBackColor {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlternateBackColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Converts the stored OLE color back to a Color. The OLE layout is 0x00BBGGRR, so
                // a stored value of 0x000000FF comes back as pure red (R 255, G 0, B 0).
                return GetColorFromOleColor(ocx.AlternateBackColor);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlternateBackColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Converts in the opposite direction: Color.Red becomes 0x000000FF, which is 255.
                // A system color such as SystemColors.Window becomes a value with the high bit set
                // that names the system color index rather than fixed RGB values. Alpha is not
                // carried over.
                ocx.AlternateBackColor = GetOleColorFromColor(value);
            }
        }
        
        [DispId(13)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color AlternateForeColor {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlternateForeColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The same conversion as AlternateBackColor; each of the four alternate color
                // properties converts on both read and write.
                return GetColorFromOleColor(ocx.AlternateForeColor);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlternateForeColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AlternateForeColor = GetOleColorFromColor(value);
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        [DispId(14)]
        public virtual Color AlternateHighlightedBackColor {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlternateHighlightedBackColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(ocx.AlternateHighlightedBackColor);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlternateHighlightedBackColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A highlighted-row color round-trips through the same OLE conversion, so named
                // colors are compared by their RGB value after a read, not by name.
                ocx.AlternateHighlightedBackColor = GetOleColorFromColor(value);
            }
        }
        
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual Color AlternateHighlightedForeColor {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlternateHighlightedForeColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(ocx.AlternateHighlightedForeColor);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlternateHighlightedForeColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AlternateHighlightedForeColor = GetOleColorFromColor(value);
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual int PagedCount {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PagedCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Plain int pass-through; the getter returns whatever count the control currently
                // holds, with no adjustment here.
                return ocx.PagedCount;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PagedCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PagedCount = value;
            }
        }
        
        [DispId(17)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoRedraw {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AutoRedraw", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AutoRedraw;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AutoRedraw", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AutoRedraw = value;
            }
        }
        
        /// <summary>
        /// Any object is accepted and forwarded with no type check here. Whether the control
        /// accepts it is decided only when the COM call runs, so a rejected source fails from this
        /// setter.
        /// </summary>
        [DispId(18)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object DataSource {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DataSource", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DataSource;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DataSource", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DataSource = value;
            }
        }
        
        /// <summary>
        /// Browsable(false) hides this from the property grid, and hidden serialization keeps it
        /// out of designer code. The setter replaces the control's whole Columns object rather than
        /// changing single entries.
        /// </summary>
        [Browsable(false)]
        [DispId(19)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ZenreRex.Columns Columns {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Columns", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Columns;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Columns", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Columns = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        [Browsable(false)]
        public virtual ZenreRex.Items Items {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Items", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the object the control hands back. This wrapper adds nothing, so what it
                // refers to and how long it lives are up to the control.
                return ocx.Items;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Items", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Items = value;
            }
        }
        
        /// <summary>
        /// Runtime-only like Columns and Items. Assigning an Item sets the control's current item
        /// directly, and the guard still throws if the control has not been created.
        /// </summary>
        [DispId(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual ZenreRex.Item CurrentItem {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CurrentItem", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CurrentItem;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CurrentItem", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CurrentItem = value;
            }
        }
        
        /// <summary>
        /// The setter assigns a whole SelectedItems object to the control; selection changes made
        /// this way go through the control, not through any .NET-side list.
        /// </summary>
        [DispId(22)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual ZenreRex.SelectedItems SelectedItems {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectedItems", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SelectedItems;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectedItems", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SelectedItems = value;
            }
        }
        
        /// <summary>
        /// DispId 24 binds this to the control's dispatch member; the dispatch numbers of the
        /// properties here do not form an unbroken sequence, so each one must be copied exactly
        /// when a member is added or changed.
        /// </summary>
        [DispId(24)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ZenreRex.OLEDragMode OLEDragMode {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OLEDragMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.OLEDragMode;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OLEDragMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.OLEDragMode = value;
            }
        }
        
        [DispId(25)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ZenreRex.OLEDropMode OLEDropMode {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OLEDropMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.OLEDropMode;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OLEDropMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.OLEDropMode = value;
            }
        }
        
        /// <summary>
        /// Negative dispatch IDs are the standard OLE stock property identifiers: -520 is
        /// Appearance, -504 BorderStyle, -512 Font, -514 Enabled, -515 hWnd and -521 MousePointer.
        /// They must keep these values for the control to treat them as its stock properties.
        /// </summary>
        [DispId(-520)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ZenreRex.Appearance Appearance {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Appearance;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Appearance = value;
            }
        }
        
        /// <summary>
        /// This ZenreRex.BorderStyle shares its name with the Windows Forms BorderStyle enum, so
        /// the full namespace prefix is what selects the control's own type.
        /// </summary>
        [DispId(-504)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ZenreRex.BorderStyle BorderStyle {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BorderStyle;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BorderStyle = value;
            }
        }
        
        /// <summary>
        /// Unlike the other properties, Font overrides the inherited Control.Font and stays
        /// Browsable, so it takes part in normal Windows Forms font handling and never throws when
        /// the control is absent.
        /// </summary>
        [DispId(-512)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("stdole.StdFont")]
        [Browsable(true)]
        public override Font Font {
            get {
                // PropsValid is AxHost's check that property access is currently allowed. Both it
                // and a non-null ocx are needed before the font is read from the control.
                if (((ocx != null) 
                            && PropsValid())) {
                    // The control returns an OLE font object; AxHost's helper turns it into a .NET
                    // Font, so the object returned here is not the one that was assigned.
                    return GetFontFromIFont(ocx.Font);
                }
                // Fallback while the control is unavailable: the inherited Control font is
                // returned, which is the value the setter stores on every assignment.
                return base.Font;
            }
            set {
                // Storing on the base first means the font survives even when ocx is still null,
                // and the getter's fallback can then return it.
                base.Font = value;
                if ((ocx != null)) {
                    // AxHost builds an OLE font object from the .NET font, and the cast gives it
                    // the interface type the control's Font property expects. This runs only when
                    // the control is attached, so earlier assignments are not pushed across here.
                    ocx.Font = ((stdole.StdFont)(GetIFontFromFont(value)));
                }
            }
        }
        
        /// <summary>
        /// The stock window handle property, as a 32-bit int. It is hidden from the property grid
        /// and from designer code, and it has a setter that forwards to the control like any other
        /// property.
        /// </summary>
        [ComAliasName("System.Int32")]
        [Browsable(false)]
        [DispId(-515)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int hWnd {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.hWnd;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.hWnd = value;
            }
        }
        
        /// <summary>
        /// Enabled follows the same pattern as Font: it overrides Control.Enabled, reads from the
        /// control only when ocx is set and PropsValid is true, and otherwise returns the base
        /// value.
        /// </summary>
        [DispId(-514)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        public override bool Enabled {
            get {
                if (((ocx != null) 
                            && PropsValid())) {
                    return ocx.Enabled;
                }
                return base.Enabled;
            }
            set {
                // Setting the base first keeps Control.Enabled correct even before the control
                // exists; the value goes to the control only when ocx is already attached, and is
                // not replayed later.
                base.Enabled = value;
                if ((ocx != null)) {
                    ocx.Enabled = value;
                }
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(28)]
        public virtual bool RefreshOnScroll {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RefreshOnScroll", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.RefreshOnScroll;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RefreshOnScroll", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.RefreshOnScroll = value;
            }
        }
        
        /// <summary>
        /// DispId -521 is the stock mouse pointer identifier. This ZenreRex.MousePointer is
        /// separate from the Cursor property inherited from Control; setting one does not change
        /// the other here.
        /// </summary>
        [DispId(-521)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ZenreRex.MousePointer MousePointer {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MousePointer;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MousePointer = value;
            }
        }
        
        [DispId(29)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AlwaysShowIcon {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlwaysShowIcon", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AlwaysShowIcon;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AlwaysShowIcon", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AlwaysShowIcon = value;
            }
        }
        
        /// <summary>
        /// Event KeyPress
        /// </summary>
        public event _DSGOListEvents_KeyPressEventHandler KeyPressEvent {
            // Synchronized locks on this instance for the whole accessor. All add and remove
            // accessors share that one lock, so two threads subscribing at once cannot overwrite
            // each other's handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // The Event suffix keeps this distinct from the inherited Control.KeyPress, which
                // has a different delegate type. Combine with a null field simply returns the new
                // handler, and adding the same handler twice makes it run twice.
                this._DSGOListEvents_KeyPressEvent = ((_DSGOListEvents_KeyPressEventHandler)(System.Delegate.Combine(this._DSGOListEvents_KeyPressEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Remove takes out the last occurrence of the handler. If it is absent, the field
                // is left unchanged; if it was the only handler, the field becomes null, which is
                // why each RaiseOn method tests for null.
                this._DSGOListEvents_KeyPressEvent = ((_DSGOListEvents_KeyPressEventHandler)(System.Delegate.Remove(this._DSGOListEvents_KeyPressEvent, value)));
            }
        }
        
        /// <summary>
        /// Event KeyDown
        /// </summary>
        public event _DSGOListEvents_KeyDownEventHandler KeyDownEvent {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_KeyDownEvent = ((_DSGOListEvents_KeyDownEventHandler)(System.Delegate.Combine(this._DSGOListEvents_KeyDownEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_KeyDownEvent = ((_DSGOListEvents_KeyDownEventHandler)(System.Delegate.Remove(this._DSGOListEvents_KeyDownEvent, value)));
            }
        }
        
        /// <summary>
        /// Event KeyUp
        /// </summary>
        public event _DSGOListEvents_KeyUpEventHandler KeyUpEvent {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_KeyUpEvent = ((_DSGOListEvents_KeyUpEventHandler)(System.Delegate.Combine(this._DSGOListEvents_KeyUpEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_KeyUpEvent = ((_DSGOListEvents_KeyUpEventHandler)(System.Delegate.Remove(this._DSGOListEvents_KeyUpEvent, value)));
            }
        }
        
        /// <summary>
        /// Event SelChange
        /// </summary>
        public event _DSGOListEvents_SelChangeEventHandler SelChange {
            // SelChange is the class's DefaultEvent, so it is the event the designer wires up when
            // the control is double-clicked.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_SelChangeEvent = ((_DSGOListEvents_SelChangeEventHandler)(System.Delegate.Combine(this._DSGOListEvents_SelChangeEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_SelChangeEvent = ((_DSGOListEvents_SelChangeEventHandler)(System.Delegate.Remove(this._DSGOListEvents_SelChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Event DblClk
        /// </summary>
        public event _DSGOListEvents_DblClkEventHandler DblClk {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_DblClkEvent = ((_DSGOListEvents_DblClkEventHandler)(System.Delegate.Combine(this._DSGOListEvents_DblClkEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_DblClkEvent = ((_DSGOListEvents_DblClkEventHandler)(System.Delegate.Remove(this._DSGOListEvents_DblClkEvent, value)));
            }
        }
        
        /// <summary>
        /// Event MouseClick
        /// </summary>
        public event _DSGOListEvents_MouseClickEventHandler MouseClickEvent {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_MouseClickEvent = ((_DSGOListEvents_MouseClickEventHandler)(System.Delegate.Combine(this._DSGOListEvents_MouseClickEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_MouseClickEvent = ((_DSGOListEvents_MouseClickEventHandler)(System.Delegate.Remove(this._DSGOListEvents_MouseClickEvent, value)));
            }
        }
        
        /// <summary>
        /// Event CaptionMouseClick
        /// </summary>
        public event _DSGOListEvents_CaptionMouseClickEventHandler CaptionMouseClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_CaptionMouseClickEvent = ((_DSGOListEvents_CaptionMouseClickEventHandler)(System.Delegate.Combine(this._DSGOListEvents_CaptionMouseClickEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_CaptionMouseClickEvent = ((_DSGOListEvents_CaptionMouseClickEventHandler)(System.Delegate.Remove(this._DSGOListEvents_CaptionMouseClickEvent, value)));
            }
        }
        
        /// <summary>
        /// Event PreSelChange
        /// </summary>
        public event _DSGOListEvents_PreSelChangeEventHandler PreSelChange {
            // The accessor pattern is the same for every event here; only the field and the
            // delegate type differ.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_PreSelChangeEvent = ((_DSGOListEvents_PreSelChangeEventHandler)(System.Delegate.Combine(this._DSGOListEvents_PreSelChangeEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_PreSelChangeEvent = ((_DSGOListEvents_PreSelChangeEventHandler)(System.Delegate.Remove(this._DSGOListEvents_PreSelChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Event PagedFill
        /// </summary>
        public event _DSGOListEvents_PagedFillEventHandler PagedFill {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_PagedFillEvent = ((_DSGOListEvents_PagedFillEventHandler)(System.Delegate.Combine(this._DSGOListEvents_PagedFillEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_PagedFillEvent = ((_DSGOListEvents_PagedFillEventHandler)(System.Delegate.Remove(this._DSGOListEvents_PagedFillEvent, value)));
            }
        }
        
        /// <summary>
        /// Event OLECompleteDrag
        /// </summary>
        public event _DSGOListEvents_OLECompleteDragEventHandler OLECompleteDrag {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_OLECompleteDragEvent = ((_DSGOListEvents_OLECompleteDragEventHandler)(System.Delegate.Combine(this._DSGOListEvents_OLECompleteDragEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_OLECompleteDragEvent = ((_DSGOListEvents_OLECompleteDragEventHandler)(System.Delegate.Remove(this._DSGOListEvents_OLECompleteDragEvent, value)));
            }
        }
        
        /// <summary>
        /// Event OLEDragDrop
        /// </summary>
        public event _DSGOListEvents_OLEDragDropEventHandler OLEDragDrop {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_OLEDragDropEvent = ((_DSGOListEvents_OLEDragDropEventHandler)(System.Delegate.Combine(this._DSGOListEvents_OLEDragDropEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_OLEDragDropEvent = ((_DSGOListEvents_OLEDragDropEventHandler)(System.Delegate.Remove(this._DSGOListEvents_OLEDragDropEvent, value)));
            }
        }
        
        /// <summary>
        /// Event OLEDragOver
        /// </summary>
        public event _DSGOListEvents_OLEDragOverEventHandler OLEDragOver {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_OLEDragOverEvent = ((_DSGOListEvents_OLEDragOverEventHandler)(System.Delegate.Combine(this._DSGOListEvents_OLEDragOverEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_OLEDragOverEvent = ((_DSGOListEvents_OLEDragOverEventHandler)(System.Delegate.Remove(this._DSGOListEvents_OLEDragOverEvent, value)));
            }
        }
        
        /// <summary>
        /// Event OLEGiveFeedback
        /// </summary>
        public event _DSGOListEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_OLEGiveFeedbackEvent = ((_DSGOListEvents_OLEGiveFeedbackEventHandler)(System.Delegate.Combine(this._DSGOListEvents_OLEGiveFeedbackEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_OLEGiveFeedbackEvent = ((_DSGOListEvents_OLEGiveFeedbackEventHandler)(System.Delegate.Remove(this._DSGOListEvents_OLEGiveFeedbackEvent, value)));
            }
        }
        
        /// <summary>
        /// Event OLEStartDrag
        /// </summary>
        public event _DSGOListEvents_OLEStartDragEventHandler OLEStartDrag {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_OLEStartDragEvent = ((_DSGOListEvents_OLEStartDragEventHandler)(System.Delegate.Combine(this._DSGOListEvents_OLEStartDragEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_OLEStartDragEvent = ((_DSGOListEvents_OLEStartDragEventHandler)(System.Delegate.Remove(this._DSGOListEvents_OLEStartDragEvent, value)));
            }
        }
        
        /// <summary>
        /// Event StateChange
        /// </summary>
        public event _DSGOListEvents_StateChangeEventHandler StateChange {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_StateChangeEvent = ((_DSGOListEvents_StateChangeEventHandler)(System.Delegate.Combine(this._DSGOListEvents_StateChangeEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_StateChangeEvent = ((_DSGOListEvents_StateChangeEventHandler)(System.Delegate.Remove(this._DSGOListEvents_StateChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Event PostStateChange
        /// </summary>
        public event System.EventHandler PostStateChange {
            // This event and the two after it use the plain System.EventHandler, so subscribers
            // receive only a sender and an EventArgs with no event data.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_PostStateChangeEvent = ((System.EventHandler)(System.Delegate.Combine(this._DSGOListEvents_PostStateChangeEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_PostStateChangeEvent = ((System.EventHandler)(System.Delegate.Remove(this._DSGOListEvents_PostStateChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Event PreItemLostFocus
        /// </summary>
        public event System.EventHandler PreItemLostFocus {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_PreItemLostFocusEvent = ((System.EventHandler)(System.Delegate.Combine(this._DSGOListEvents_PreItemLostFocusEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_PreItemLostFocusEvent = ((System.EventHandler)(System.Delegate.Remove(this._DSGOListEvents_PreItemLostFocusEvent, value)));
            }
        }
        
        /// <summary>
        /// Event DrillDownButtonClick
        /// </summary>
        public event System.EventHandler DrillDownButtonClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this._DSGOListEvents_DrillDownButtonClickEvent = ((System.EventHandler)(System.Delegate.Combine(this._DSGOListEvents_DrillDownButtonClickEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this._DSGOListEvents_DrillDownButtonClickEvent = ((System.EventHandler)(System.Delegate.Remove(this._DSGOListEvents_DrillDownButtonClickEvent, value)));
            }
        }
        
        /// <summary>
        /// Declared virtual without override, so it hides Control.Refresh. A call through an
        /// AxZALTETOList reference reaches the ActiveX control, while a call through a plain
        /// Control reference runs the inherited repaint instead.
        /// </summary>
        public virtual void Refresh() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Refresh", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Refresh();
        }
        
        /// <summary>
        /// One-argument overload. Instead of a direct call, it uses reflection so that the
        /// control's two further parameters can be left unspecified.
        /// </summary>
        public virtual int Find(string text) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Find", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Missing.Value in the start and partial slots marks those arguments as omitted. For
            // Find("abc") the array is {"abc", Missing.Value, Missing.Value}, which lets the
            // control apply its own defaults.
            object[]  paramsArray = new object[] {
                    text,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value};
            System.Type t = typeof(ZenreRex._DSGOList);
            // Looks the method up by name on the interface type, so the call is bound at run time
            // against the interface's declared Find.
            System.Reflection.MethodInfo m = t.GetMethod("Find");
            // The invoke runs on ocx through the interface method. Any error the control raises
            // comes back wrapped in a TargetInvocationException rather than as the original
            // exception.
            object ret = m.Invoke(ocx, paramsArray);
            // Unboxes the returned object. A result that is not a boxed Int32 would throw
            // InvalidCastException here.
            return ((System.Int32)(ret));
        }
        
        /// <summary>
        /// Full overload. Start and partial go through exactly as given, so null here is passed as
        /// a value, not as an omitted argument; to omit them, use the one-argument overload.
        /// </summary>
        public virtual int Find(string text, object start, object partial) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Find", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = ocx.Find(text, start, partial);
            return result;
        }
        
        /// <summary>
        /// Forwards with no arguments; what the drag carries is left entirely to the control.
        /// </summary>
        public virtual void OLEDrag() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("OLEDrag", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.OLEDrag();
        }
        
        /// <summary>
        /// The coordinates are forwarded unchanged as doubles; which unit they are in and what is
        /// returned for empty space are up to the control.
        /// </summary>
        public virtual ZenreRex.Item HitTest(double x, double y) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HitTest", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ZenreRex.Item result = ocx.HitTest(x, y);
            return result;
        }
        
        /// <summary>
        /// Public, and also the delegate registered in the constructor, so both code and the
        /// designer's About command reach the same guarded call.
        /// </summary>
        public virtual void AboutBox() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        
        /// <summary>
        /// AxHost calls this override when it connects events for the control, after
        /// AttachInterfaces has set ocx. If ocx is still null or the control has no such connection
        /// point, the exception is absorbed and the host simply receives no events from the
        /// control.
        /// </summary>
        protected override void CreateSink() {
            // Create a new Sink to handle the IConnectionPoint calls.
            try {
                // Created before the cookie because the connection needs a sink object to advise.
                // Passing this gives the sink a path back to the host.
                this.eventMulticaster = new AxZALTETOListEventMulticaster(this);
                // Creating the cookie finds the control's connection point for _DSGOListEvents and
                // advises the sink on it. The returned cookie is the only handle later used to
                // undo that link.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ZenreRex._DSGOListEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this when it releases the control's events. Any failure, including a cookie
        /// that was never created, is swallowed so that teardown continues.
        /// </summary>
        protected override void DetachSink() {
            try {
                // Disconnecting stops calls from the control into the sink; it must happen before
                // the control is released so the control holds no reference to a sink that is
                // going away.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the COM object exists, and it must run before CreateSink, which
        /// needs ocx. GetOcx returns the raw control object, and the cast asks it for the _DSGOList
        /// interface.
        /// </summary>
        protected override void AttachInterfaces() {
            // Retrieves the dispatch interface of the hosted ActiveX control.
            try {
                // If the cast fails, the catch leaves ocx null. Every guarded member then throws
                // InvalidActiveXStateException, and Font and Enabled fall back to their base
                // values.
                this.ocx = ((ZenreRex._DSGOList)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can fire the event. With no subscribers the
        /// field is null and nothing happens; otherwise every handler runs in turn on the caller's
        /// thread, and an exception from one stops the rest and propagates to the caller.
        /// </summary>
        internal void RaiseOnKeyPressEvent(object sender, _DSGOListEvents_KeyPressEvent e) {
            if ((this._DSGOListEvents_KeyPressEvent != null)) {
                this._DSGOListEvents_KeyPressEvent(sender, e);
            }
        }
        
        internal void RaiseOnKeyDownEvent(object sender, _DSGOListEvents_KeyDownEvent e) {
            if ((this._DSGOListEvents_KeyDownEvent != null)) {
                this._DSGOListEvents_KeyDownEvent(sender, e);
            }
        }
        
        internal void RaiseOnKeyUpEvent(object sender, _DSGOListEvents_KeyUpEvent e) {
            if ((this._DSGOListEvents_KeyUpEvent != null)) {
                this._DSGOListEvents_KeyUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Raises the DefaultEvent. The sender and event object are passed through unchanged, so
        /// handlers see exactly what the caller supplied.
        /// </summary>
        internal void RaiseOnSelChange(object sender, _DSGOListEvents_SelChangeEvent e) {
            if ((this._DSGOListEvents_SelChangeEvent != null)) {
                this._DSGOListEvents_SelChangeEvent(sender, e);
            }
        }
        
        internal void RaiseOnDblClk(object sender, _DSGOListEvents_DblClkEvent e) {
            if ((this._DSGOListEvents_DblClkEvent != null)) {
                this._DSGOListEvents_DblClkEvent(sender, e);
            }
        }
        
        internal void RaiseOnMouseClickEvent(object sender, _DSGOListEvents_MouseClickEvent e) {
            if ((this._DSGOListEvents_MouseClickEvent != null)) {
                this._DSGOListEvents_MouseClickEvent(sender, e);
            }
        }
        
        internal void RaiseOnCaptionMouseClick(object sender, _DSGOListEvents_CaptionMouseClickEvent e) {
            if ((this._DSGOListEvents_CaptionMouseClickEvent != null)) {
                this._DSGOListEvents_CaptionMouseClickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The same event object is handed to every subscriber in order, so a change one handler
        /// makes to it is seen by the next handler and by the caller afterwards.
        /// </summary>
        internal void RaiseOnPreSelChange(object sender, _DSGOListEvents_PreSelChangeEvent e) {
            if ((this._DSGOListEvents_PreSelChangeEvent != null)) {
                this._DSGOListEvents_PreSelChangeEvent(sender, e);
            }
        }
        
        internal void RaiseOnPagedFill(object sender, _DSGOListEvents_PagedFillEvent e) {
            if ((this._DSGOListEvents_PagedFillEvent != null)) {
                this._DSGOListEvents_PagedFillEvent(sender, e);
            }
        }
        
        internal void RaiseOnOLECompleteDrag(object sender, _DSGOListEvents_OLECompleteDragEvent e) {
            if ((this._DSGOListEvents_OLECompleteDragEvent != null)) {
                this._DSGOListEvents_OLECompleteDragEvent(sender, e);
            }
        }
        
        internal void RaiseOnOLEDragDrop(object sender, _DSGOListEvents_OLEDragDropEvent e) {
            if ((this._DSGOListEvents_OLEDragDropEvent != null)) {
                this._DSGOListEvents_OLEDragDropEvent(sender, e);
            }
        }
        
        internal void RaiseOnOLEDragOver(object sender, _DSGOListEvents_OLEDragOverEvent e) {
            if ((this._DSGOListEvents_OLEDragOverEvent != null)) {
                this._DSGOListEvents_OLEDragOverEvent(sender, e);
            }
        }
        
        internal void RaiseOnOLEGiveFeedback(object sender, _DSGOListEvents_OLEGiveFeedbackEvent e) {
            if ((this._DSGOListEvents_OLEGiveFeedbackEvent != null)) {
                this._DSGOListEvents_OLEGiveFeedbackEvent(sender, e);
            }
        }
        
        internal void RaiseOnOLEStartDrag(object sender, _DSGOListEvents_OLEStartDragEvent e) {
            if ((this._DSGOListEvents_OLEStartDragEvent != null)) {
                this._DSGOListEvents_OLEStartDragEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The same null test and pass-through as the other raisers; the state change data reaches
        /// subscribers unaltered.
        /// </summary>
        internal void RaiseOnStateChange(object sender, _DSGOListEvents_StateChangeEvent e) {
            if ((this._DSGOListEvents_StateChangeEvent != null)) {
                this._DSGOListEvents_StateChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Carries only a plain EventArgs, matching the System.EventHandler type of the
        /// PostStateChange event.
        /// </summary>
        internal void RaiseOnPostStateChange(object sender, System.EventArgs e) {
            if ((this._DSGOListEvents_PostStateChangeEvent != null)) {
                this._DSGOListEvents_PostStateChangeEvent(sender, e);
            }
        }
        
        internal void RaiseOnPreItemLostFocus(object sender, System.EventArgs e) {
            if ((this._DSGOListEvents_PreItemLostFocusEvent != null)) {
                this._DSGOListEvents_PreItemLostFocusEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Last of the raisers; like PostStateChange and PreItemLostFocus it has no event-specific
        /// data, and with no subscribers it does nothing.
        /// </summary>
        internal void RaiseOnDrillDownButtonClick(object sender, System.EventArgs e) {
            if ((this._DSGOListEvents_DrillDownButtonClickEvent != null)) {
                this._DSGOListEvents_DrillDownButtonClickEvent(sender, e);
            }
        }
    }
}
