/*
 * Declares managed wrappers for COM objects: creatable classes for a grid control, a list control,
 * their item, popup-column and selected-item collections, and a drag-and-drop data object, plus
 * the dispatch interfaces and enums they use. No member has a managed body. The runtime routes
 * each extern call to the COM object and matches it by the DispId declared on it, so DispIds and
 * Guids decide binding and member names do not. A wrapper class is instantiated through its Guid.
 * The controls raise events through the source interface named on them. The enums give the integer
 * values that typed properties such as OLEDragMode and Style carry.
 */
namespace ZenreRex {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Collections;
    
    
    /// <summary>
    /// Creatable COM collection of PopupColumn objects. ClassInterfaceType.None means the runtime
    /// builds no class interface of its own, so callers reach the object only through the
    /// interfaces listed after the colon. DefaultMember("_Item") makes _Item, the DispId 0 member,
    /// the default used by late-bound callers such as VB's `coll(i)`.
    /// </summary>
    [Guid("B1C57585-1F6F-11D1-92EA-008048AADD4E")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("_Item")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class PopupColumnsClass : IPopupColumns, PopupColumns, IEnumerable {
        
        /// <summary>
        /// DataField is marshaled as a VARIANT, so the control receives whatever type the caller
        /// boxed; for example, a boxed int arrives as VT_I4 and a string as VT_BSTR. The new column
        /// comes back as a PopupColumn interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PopupColumn Add([MarshalAs(UnmanagedType.Struct)] object DataField);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Index is a by-value VARIANT, so the same method accepts a number or a string. How the
        /// control interprets each type is decided on the COM side, not in this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Item (DispId 5) and _Item (DispId 0) take the same VARIANT index and return a
        /// PopupColumn. Only _Item is the default member, so indexer-style late-bound access goes
        /// through DispId 0.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PopupColumn Item([MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId 0 is the standard DISPID_VALUE. Keeping it at 0 is what lets the DefaultMember
        /// attribute on the class resolve to this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PopupColumn _Item([MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT
        /// the control returns as a managed IEnumerator, so a foreach over the collection works.
        /// Removing the marshaler, or changing the DispId, would stop foreach from enumerating the
        /// items.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Creatable COM collection of Item objects, with the same default-member and enumerator setup
    /// as the popup-column collection. Unlike that collection, its index parameters are passed by
    /// reference.
    /// </summary>
    [Guid("6B04C562-BCAE-11D0-9E05-008048AADD4E")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("_Item")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class ItemsClass : IItems, Items, IEnumerable {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Clear();
        
        /// <summary>
        /// All three arguments are optional by-reference VARIANTs, so a caller may omit any of them
        /// and pass only, say, Text. Because they are ref, the control can write a value back into
        /// a variable the caller passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item Add([Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Text, [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Index, [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Bitmap);
        
        /// <summary>
        /// Index is passed by reference here, whereas the popup-column collection takes it by
        /// value. A caller moving code between the two collections must pass a variable for this
        /// one; C# relaxes that only for COM calls that omit `ref`.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] ref object Index);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item Item([MarshalAs(UnmanagedType.Struct)] ref object Index);
        
        /// <summary>
        /// Default member at DispId 0, resolved through the class's DefaultMember attribute. It
        /// mirrors Item at DispId 5 with the same ref VARIANT index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item _Item([MarshalAs(UnmanagedType.Struct)] ref object Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// AddEx is Add with an extra Param VARIANT placed second. The argument order is therefore
        /// Text, Param, Index, Bitmap, so positional calls written for Add shift by one slot if
        /// switched to AddEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item AddEx([Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Text, [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Param, [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Index, [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Bitmap);
    }
    
    /// <summary>
    /// Dispatch-only interface: every call goes through IDispatch::Invoke with the DispId shown, so
    /// reordering members here changes nothing, but renumbering a DispId breaks the call.
    /// FDispatchable marks it as derived from IDispatch.
    /// </summary>
    [Guid("E191D086-6632-11D1-936C-008048AADD4E")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IVBDataObject {
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Format selects which stored data to read, and the result comes back as a VARIANT unboxed
        /// to object. Callers cast it to the expected type themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetData(short Format);
        
        /// <summary>
        /// Returns whether data in the given Format is present. Checking it before GetData lets a
        /// caller avoid asking for a format the object does not hold.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetFormat(short Format);
        
        /// <summary>
        /// Stores Data under Format. The argument order is data first, then format, which is the
        /// reverse of GetData's single-argument form.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SetData([MarshalAs(UnmanagedType.Struct)] object Data, short Format);
    }
    
    /// <summary>
    /// Creatable wrapper for the data object. Its extern members carry the same DispIds as
    /// IVBDataObject (2 through 5), which is what lets calls made through either the class or the
    /// interface reach the same COM member.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E191D088-6632-11D1-936C-008048AADD4E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class VBDataObjectClass : IVBDataObject, VBDataObject {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Clear();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetData(short Format);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool GetFormat(short Format);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SetData([MarshalAs(UnmanagedType.Struct)] object Data, short Format);
    }
    
    /// <summary>
    /// Creatable wrapper exposing a file list by index. Its only member is the getter of an _Item
    /// property at DispId 0.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("34CE6F45-67CA-11D1-936E-008048AADD4E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class VBDataObjectFilesClass : IVBDataObjectFiles, VBDataObjectFiles {
        
        /// <summary>
        /// SpecialName together with the get__ prefix marks this as a property getter for _Item
        /// rather than an ordinary method. DispId 0 makes it the default value. Index is a 16-bit
        /// short, so values above 32767 cannot be passed. The result is marshaled from a BSTR to a
        /// managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get__Item(short Index);
    }
    
    /// <summary>
    /// Hidden-free dispatch interface matching the files wrapper. Its single getter shares DispId 0
    /// with the class member, so both resolve to the same COM property.
    /// </summary>
    [Guid("34CE6F43-67CA-11D1-936E-008048AADD4E")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IVBDataObjectFiles {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get__Item(short Index);
    }
    
    /// <summary>
    /// Creatable ActiveX grid control: FControl marks it as a control, and FCanCreate lets `new`
    /// instantiate it by Guid. ComSourceInterfaces names _DSGOGridEvents as its event source. The
    /// list is a null-separated string ended by a double null, as the attribute expects.
    /// Implementing _DSGOGridEvents_Event is what lets the events below be wired to the control's
    /// connection point when a handler is added.
    /// </summary>
    [Guid("1813C488-B658-11D0-9DF0-008048AADD4E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ZenreRex._DSGOGridEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class ZALTETOGridClass : _DSGOGrid, ZALTETOGrid, _DSGOGridEvents_Event {
        
        /// <summary>
        /// DispId -550 is the standard DISPID_REFRESH, so this is the control's stock Refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-550)]
        public virtual extern void Refresh();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void OLEDrag();
        
        /// <summary>
        /// Takes X and Y as doubles and returns the Cell at that point as an interface pointer. The
        /// list control's HitTest at DispId 27 returns an Item instead, so the two are not
        /// interchangeable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Cell HitTest(double X, double Y);
        
        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX stock method.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();

        /// <summary>
        /// Each property below is an extern get/set pair bound by its DispId. DispId numbers 1 to
        /// 30 are the control's own and are not contiguous in declaration order, for example 13
        /// appears after -514. Negative numbers are standard stock property ids.
        /// </summary>
        [DispId(1)]
        public virtual extern bool AllowRowSize { get; set; }
        [DispId(2)]
        public virtual extern bool IntegralHeight { get; set; }
        [DispId(3)]
        public virtual extern bool CaptionVisible { get; set; }
        [DispId(4)]
        public virtual extern bool GuideVisible { get; set; }
        [DispId(5)]
        public virtual extern bool GridLinesVisible { get; set; }
        [DispId(6)]
        public virtual extern int FixedItemCount { get; set; }
        [DispId(7)]
        public virtual extern int VisibleItems { get; set; }
        [DispId(8)]
        public virtual extern short AlternateItems { get; set; }
        [DispId(9)]
        public virtual extern uint AlternateBackColor { get; set; }
        [DispId(10)]
        public virtual extern uint AlternateForeColor { get; set; }
        [DispId(11)]
        public virtual extern uint AlternateHighlightedBackColor { get; set; }
        [DispId(12)]
        public virtual extern uint AlternateHighlightedForeColor { get; set; }
        /// <summary>
        /// DataSource is typed as object, so any COM-visible object can be assigned. What the
        /// control accepts is checked on the COM side.
        /// </summary>
        [DispId(14)]
        public virtual extern object DataSource { get; set; }
        [DispId(15)]
        public virtual extern Columns Columns { get; set; }
        [DispId(16)]
        public virtual extern Items Items { get; set; }
        [DispId(17)]
        public virtual extern Cell CurrentCell { get; set; }
        [DispId(18)]
        public virtual extern Item CurrentItem { get; set; }
        [DispId(19)]
        public virtual extern bool Dirty { get; set; }
        [DispId(22)]
        public virtual extern OLEDragMode OLEDragMode { get; set; }
        [DispId(23)]
        public virtual extern OLEDropMode OLEDropMode { get; set; }
        /// <summary>
        /// Appearance (-520), BorderStyle (-504), Font (-512), hWnd (-515), Enabled (-514) and
        /// MousePointer (-521) use the standard stock DISPIDs, so containers that know those ids
        /// can reach them without this declaration.
        /// </summary>
        [DispId(-520)]
        public virtual extern Appearance Appearance { get; set; }
        [DispId(-504)]
        public virtual extern BorderStyle BorderStyle { get; set; }
        [DispId(-512)]
        public virtual extern stdole.StdFont Font { get; set; }
        /// <summary>
        /// The window handle is exposed as a 32-bit int and carries a setter in this declaration.
        /// </summary>
        [DispId(-515)]
        public virtual extern int hWnd { get; set; }
        [DispId(-514)]
        public virtual extern bool Enabled { get; set; }
        [DispId(13)]
        public virtual extern bool AutoRedraw { get; set; }
        [DispId(20)]
        public virtual extern bool Sort { get; set; }
        [DispId(21)]
        public virtual extern bool ValidateOnLostFocus { get; set; }
        [DispId(26)]
        public virtual extern bool AutoCalculate { get; set; }
        [DispId(27)]
        public virtual extern Cell NextCell { get; set; }
        [DispId(28)]
        public virtual extern int PagedCount { get; set; }
        [DispId(29)]
        public virtual extern bool AllowBlankLastRow { get; set; }
        [DispId(-521)]
        public virtual extern MousePointer MousePointer { get; set; }
        [DispId(30)]
        public virtual extern bool IgnoreForwardSlash { get; set; }
        /// <summary>
        /// Each event's add and remove are routed by the runtime to the control's _DSGOGridEvents
        /// connection point. A handler added here receives the control's callbacks until it is
        /// removed. Pre-prefixed events such as PreSelChange are declared alongside their plain
        /// counterparts such as SelChange.
        /// </summary>
        public virtual extern event _DSGOGridEvents_KeyPressEventHandler KeyPress;
        public virtual extern event _DSGOGridEvents_KeyDownEventHandler KeyDown;
        public virtual extern event _DSGOGridEvents_KeyUpEventHandler KeyUp;
        public virtual extern event _DSGOGridEvents_ColumnSelChangeEventHandler ColumnSelChange;
        public virtual extern event _DSGOGridEvents_ItemSelChangeEventHandler ItemSelChange;
        public virtual extern event _DSGOGridEvents_SelChangeEventHandler SelChange;
        public virtual extern event _DSGOGridEvents_ValidateCellEventHandler ValidateCell;
        public virtual extern event _DSGOGridEvents_DblClkEventHandler DblClk;
        public virtual extern event _DSGOGridEvents_NewItemEventHandler NewItem;
        public virtual extern event _DSGOGridEvents_MouseClickEventHandler MouseClick;
        public virtual extern event _DSGOGridEvents_CaptionMouseClickEventHandler CaptionMouseClick;
        public virtual extern event _DSGOGridEvents_PreColumnSelChangeEventHandler PreColumnSelChange;
        public virtual extern event _DSGOGridEvents_PreItemSelChangeEventHandler PreItemSelChange;
        public virtual extern event _DSGOGridEvents_PreSelChangeEventHandler PreSelChange;
        public virtual extern event _DSGOGridEvents_ValidateOnChangeEventHandler ValidateOnChange;
        public virtual extern event _DSGOGridEvents_PopupEventHandler Popup;
        public virtual extern event _DSGOGridEvents_OLECompleteDragEventHandler OLECompleteDrag;
        public virtual extern event _DSGOGridEvents_OLEDragDropEventHandler OLEDragDrop;
        public virtual extern event _DSGOGridEvents_OLEDragOverEventHandler OLEDragOver;
        public virtual extern event _DSGOGridEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        public virtual extern event _DSGOGridEvents_OLEStartDragEventHandler OLEStartDrag;
        public virtual extern event _DSGOGridEvents_PagedFillEventHandler PagedFill;
        public virtual extern event _DSGOGridEvents_ComboboxSelChangeEventHandler ComboboxSelChange;
        public virtual extern event _DSGOGridEvents_PreItemLostFocusEventHandler PreItemLostFocus;
        public virtual extern event _DSGOGridEvents_DrillDownButtonClickEventHandler DrillDownButtonClick;
    }
    
    /// <summary>
    /// Default dispatch interface of the grid, hidden from type-library browsers by FHidden. Its
    /// DispIds must stay identical to the extern members of ZALTETOGridClass, because both describe
    /// the same COM object.
    /// </summary>
    [Guid("752F5345-B7BC-11D0-9DF4-008048AADD4E")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface _DSGOGrid {
        
        /// <summary>
        /// Stock Refresh at DISPID_REFRESH, matching the class member.
        /// </summary>
        [DispId(-550)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Refresh();
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEDrag();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Cell HitTest(double X, double Y);
        
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();

        /// <summary>
        /// Properties the grid wrapper forwards, bound by DispId like the methods.
        /// </summary>
        [DispId(1)]
        bool AllowRowSize { get; set; }
        [DispId(2)]
        bool IntegralHeight { get; set; }
        [DispId(3)]
        bool CaptionVisible { get; set; }
        [DispId(4)]
        bool GuideVisible { get; set; }
        [DispId(5)]
        bool GridLinesVisible { get; set; }
        [DispId(6)]
        int FixedItemCount { get; set; }
        [DispId(7)]
        int VisibleItems { get; set; }
        [DispId(8)]
        short AlternateItems { get; set; }
        [DispId(9)]
        uint AlternateBackColor { get; set; }
        [DispId(10)]
        uint AlternateForeColor { get; set; }
        [DispId(11)]
        uint AlternateHighlightedBackColor { get; set; }
        [DispId(12)]
        uint AlternateHighlightedForeColor { get; set; }
        [DispId(14)]
        object DataSource { get; set; }
        [DispId(15)]
        Columns Columns { get; set; }
        [DispId(16)]
        Items Items { get; set; }
        [DispId(17)]
        Cell CurrentCell { get; set; }
        [DispId(18)]
        Item CurrentItem { get; set; }
        [DispId(19)]
        bool Dirty { get; set; }
        [DispId(22)]
        OLEDragMode OLEDragMode { get; set; }
        [DispId(23)]
        OLEDropMode OLEDropMode { get; set; }
        [DispId(-520)]
        Appearance Appearance { get; set; }
        [DispId(-504)]
        BorderStyle BorderStyle { get; set; }
        [DispId(-512)]
        stdole.StdFont Font { get; set; }
        [DispId(-515)]
        int hWnd { get; set; }
        [DispId(-514)]
        bool Enabled { get; set; }
        [DispId(13)]
        bool AutoRedraw { get; set; }
        [DispId(20)]
        bool Sort { get; set; }
        [DispId(21)]
        bool ValidateOnLostFocus { get; set; }
        [DispId(26)]
        bool AutoCalculate { get; set; }
        [DispId(27)]
        Cell NextCell { get; set; }
        [DispId(28)]
        int PagedCount { get; set; }
        [DispId(29)]
        bool AllowBlankLastRow { get; set; }
        [DispId(-521)]
        MousePointer MousePointer { get; set; }
        [DispId(30)]
        bool IgnoreForwardSlash { get; set; }
    }

    /// <summary>
    /// Creatable ActiveX list control, set up like the grid: event source _DSGOListEvents given as
    /// a null-separated, double-null-terminated name, plus an _Event interface so managed handlers
    /// attach to its connection point. Its DispIds are its own, so Sort is 3 here but 20 on the
    /// grid.
    /// </summary>
    [Guid("1813C484-B658-11D0-9DF0-008048AADD4E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ZenreRex._DSGOListEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class ZALTETOListClass : _DSGOList, ZALTETOList, _DSGOListEvents_Event {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-550)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// Text is marshaled as a BSTR. Start and Partial are optional by-value VARIANTs a caller
        /// may omit. The int result comes straight from the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern int Find([MarshalAs(UnmanagedType.BStr)] string Text, [Optional()] [MarshalAs(UnmanagedType.Struct)] object Start, [Optional()] [MarshalAs(UnmanagedType.Struct)] object Partial);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void OLEDrag();
        
        /// <summary>
        /// Returns the Item under point (X, Y), not a Cell as the grid's HitTest does.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item HitTest(double X, double Y);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();

        /// <summary>
        /// Style takes a ListStyle value and SelectStyle a SelectStyle value. Both are marshaled as
        /// their underlying int, so a raw 1 passed late-bound is equivalent to lstStyleReport or
        /// lstSelMulti respectively.
        /// </summary>
        [DispId(1)]
        public virtual extern ListStyle Style { get; set; }
        [DispId(2)]
        public virtual extern SelectStyle SelectStyle { get; set; }
        [DispId(3)]
        public virtual extern bool Sort { get; set; }
        [DispId(4)]
        public virtual extern bool AllowRowSize { get; set; }
        [DispId(5)]
        public virtual extern bool IntegralHeight { get; set; }
        [DispId(6)]
        public virtual extern bool CaptionVisible { get; set; }
        [DispId(7)]
        public virtual extern bool GuideVisible { get; set; }
        [DispId(8)]
        public virtual extern string ImageList { get; set; }
        [DispId(9)]
        public virtual extern string SmallImageList { get; set; }
        [DispId(10)]
        public virtual extern int VisibleItems { get; set; }
        [DispId(11)]
        public virtual extern short AlternateItems { get; set; }
        [DispId(12)]
        public virtual extern uint AlternateBackColor { get; set; }
        [DispId(13)]
        public virtual extern uint AlternateForeColor { get; set; }
        [DispId(14)]
        public virtual extern uint AlternateHighlightedBackColor { get; set; }
        [DispId(15)]
        public virtual extern uint AlternateHighlightedForeColor { get; set; }
        [DispId(16)]
        public virtual extern int PagedCount { get; set; }
        [DispId(17)]
        public virtual extern bool AutoRedraw { get; set; }
        [DispId(18)]
        public virtual extern object DataSource { get; set; }
        [DispId(19)]
        public virtual extern Columns Columns { get; set; }
        [DispId(20)]
        public virtual extern Items Items { get; set; }
        [DispId(21)]
        public virtual extern Item CurrentItem { get; set; }
        /// <summary>
        /// Read and write access to the SelectedItems collection at DispId 22. DispId 23 in this
        /// class belongs to the Find method, which is why the numbering skips it.
        /// </summary>
        [DispId(22)]
        public virtual extern SelectedItems SelectedItems { get; set; }
        [DispId(24)]
        public virtual extern OLEDragMode OLEDragMode { get; set; }
        [DispId(25)]
        public virtual extern OLEDropMode OLEDropMode { get; set; }
        [DispId(-520)]
        public virtual extern Appearance Appearance { get; set; }
        [DispId(-504)]
        public virtual extern BorderStyle BorderStyle { get; set; }
        [DispId(-512)]
        public virtual extern stdole.StdFont Font { get; set; }
        [DispId(-515)]
        public virtual extern int hWnd { get; set; }
        [DispId(-514)]
        public virtual extern bool Enabled { get; set; }
        [DispId(28)]
        public virtual extern bool RefreshOnScroll { get; set; }
        [DispId(-521)]
        public virtual extern MousePointer MousePointer { get; set; }
        [DispId(29)]
        public virtual extern bool AlwaysShowIcon { get; set; }
        /// <summary>
        /// List events are wired to the _DSGOListEvents connection point in the same way as the
        /// grid's. The list adds StateChange and PostStateChange and lacks the grid's
        /// cell-validation events.
        /// </summary>
        public virtual extern event _DSGOListEvents_KeyPressEventHandler KeyPress;
        public virtual extern event _DSGOListEvents_KeyDownEventHandler KeyDown;
        public virtual extern event _DSGOListEvents_KeyUpEventHandler KeyUp;
        public virtual extern event _DSGOListEvents_SelChangeEventHandler SelChange;
        public virtual extern event _DSGOListEvents_DblClkEventHandler DblClk;
        public virtual extern event _DSGOListEvents_MouseClickEventHandler MouseClick;
        public virtual extern event _DSGOListEvents_CaptionMouseClickEventHandler CaptionMouseClick;
        public virtual extern event _DSGOListEvents_PreSelChangeEventHandler PreSelChange;
        public virtual extern event _DSGOListEvents_PagedFillEventHandler PagedFill;
        public virtual extern event _DSGOListEvents_OLECompleteDragEventHandler OLECompleteDrag;
        public virtual extern event _DSGOListEvents_OLEDragDropEventHandler OLEDragDrop;
        public virtual extern event _DSGOListEvents_OLEDragOverEventHandler OLEDragOver;
        public virtual extern event _DSGOListEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        public virtual extern event _DSGOListEvents_OLEStartDragEventHandler OLEStartDrag;
        public virtual extern event _DSGOListEvents_StateChangeEventHandler StateChange;
        public virtual extern event _DSGOListEvents_PostStateChangeEventHandler PostStateChange;
        public virtual extern event _DSGOListEvents_PreItemLostFocusEventHandler PreItemLostFocus;
        public virtual extern event _DSGOListEvents_DrillDownButtonClickEventHandler DrillDownButtonClick;
    }
    
    /// <summary>
    /// Creatable collection of the list's selected items. Its DispIds differ from ItemsClass: Item
    /// is 9 and Clear is 10, while the default member and enumerator keep the standard 0 and -4.
    /// </summary>
    [Guid("B07FF802-C087-11D0-9E09-008048AADD4E")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("_Item")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class SelectedItemsClass : ISelectedItems, SelectedItems, IEnumerable {
        
        /// <summary>
        /// Index is a by-value VARIANT here, unlike the ref index on ItemsClass.Item, although both
        /// return an Item.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item Item([MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(0)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item _Item([MarshalAs(UnmanagedType.Struct)] object Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The standard DISPID_NEWENUM enumerator, marshaled from IEnumVARIANT so the selection can
        /// be walked with foreach.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Values passed through OLEDragMode properties on both controls. The default value of the enum
    /// type, 0, is ccOLEDragNone.
    /// </summary>
    public enum OLEDragMode {
        
        ccOLEDragNone = 0,
        
        ccOLEDragManual = 1,
        
        ccOLEDragAutomatic = 2,
    }
    
    /// <summary>
    /// Values for OLEDropMode. The default value, 0, is ccOLEDropNone.
    /// </summary>
    public enum OLEDropMode {
        
        ccOLEDropNone = 0,
        
        ccOLEDropManual = 1,
    }
    
    /// <summary>
    /// The Sort properties on both controls are typed bool, not this enum, so these three values do
    /// not flow through them.
    /// </summary>
    public enum Sort {
        
        lstSortNone = 0,
        
        lstSortAscending = 1,
        
        lstSortDescending = 2,
    }
    
    /// <summary>
    /// Values for the list's Style property, numbered 0 to 3 in declaration order.
    /// </summary>
    public enum ListStyle {
        
        lstStyleList = 0,
        
        lstStyleReport = 1,
        
        lstStyleIcon = 2,
        
        lstStyleSmallIcon = 3,
    }
    
    /// <summary>
    /// Values for the list's SelectStyle property. The default value, 0, is lstSelSingle.
    /// </summary>
    public enum SelectStyle {
        
        lstSelSingle = 0,
        
        lstSelMulti = 1,
        
        lstSelMultiOrder = 2,
    }
    
    /// <summary>
    /// mpVB is 0 and mpDefault is 1, so default(MousePointer) and an uninitialised field are mpVB,
    /// not mpDefault.
    /// </summary>
    public enum MousePointer {
        
        mpDefault = 1,
        
        mpVB = 0,
    }
    
    /// <summary>
    /// Each value is a distinct single bit, so several can be OR-ed into one int and tested back by
    /// mask. For example, popLocked | popUppercase is 32 + 64 = 96, and 96 &amp; 64 is nonzero.
    /// </summary>
    public enum PopupStyles {
        
        popLocked = 32,
        
        popButtonInvisible = 1024,
        
        popUppercase = 64,
        
        popNumeric = 256,
        
        popAlpha = 128,
    }
    
    /// <summary>
    /// Also single-bit values. Here 64 is numButtonInvisible, whereas in PopupStyles 64 is
    /// popUppercase and the button bit is 1024. Masks therefore must not be mixed between the two
    /// enums.
    /// </summary>
    public enum NumberStyles {
        
        numLocked = 32,
        
        numButtonInvisible = 64,
        
        numNegatives = 16,
    }
}
