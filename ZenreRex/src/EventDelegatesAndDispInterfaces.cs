/*
 * Declares the managed view of a COM grid control and a COM list control: two event
 * dispinterfaces, one dispinterface for calling the list, and one delegate per event. Each
 * interface member is reached only through IDispatch by its DispId. Each delegate named after an
 * interface method carries that method's parameter types, order and ref-ness, so an event's
 * arguments can be handed to a handler unchanged. Any value the handler writes to a ref parameter
 * goes back to the control. The delegates are kept out of COM type-library export, while the
 * interfaces are declared as existing COM types through ComImport.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZenreRex
{

    #region Delegates.

    /// <summary>
    /// KeyAscii is passed by ref so a handler can replace the character code; the matching KeyPress
    /// method marks it In and Out, so the new value is returned to the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_KeyPressEventHandler(ref System.Int16 KeyAscii);

    /// <summary>
    /// KeyCode and Shift arrive by value as 16-bit integers, matching the I2 marshaling of KeyDown,
    /// so changes a handler makes to them never reach the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_KeyDownEventHandler(System.Int16 KeyCode, System.Int16 Shift);

    /// <summary>
    /// Same shape as the key-down delegate; in the grid event interface the two are told apart only
    /// by DispId, -602 against -604.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_KeyUpEventHandler(System.Int16 KeyCode, System.Int16 Shift);

    /// <summary>
    /// The cell arrives as a COM interface pointer (MarshalAs Interface), so the handler works on
    /// the control's own object through its runtime wrapper.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_ColumnSelChangeEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);

    /// <summary>
    /// Identical signature to the column and selection-change delegates; only the DispId of the
    /// matching interface method (2) distinguishes the event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_ItemSelChangeEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);

    /// <summary>
    /// Third of the Cell-only selection delegates, matched to DispId 3 in the grid event interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_SelChangeEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);

    /// <summary>
    /// ItemChange arrives by value, while Cancel is by ref and marked In/Out VariantBool on the
    /// interface method, so a handler that sets Cancel to true sends VARIANT_BOOL true (-1) back to
    /// the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_ValidateCellEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Cell CurrentCell, 
        System.Boolean ItemChange, 
        ref System.Boolean Cancel);

    /// <summary>
    /// Cell-only signature like the selection delegates; the matching interface method is DispId 5.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_DblClkEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);

    /// <summary>
    /// Unlike the other grid delegates, which pass a Cell, this one passes an Item, matching
    /// NewItem on the event interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_NewItemEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Item CurrentItem);

    /// <summary>
    /// Button and Shift are 16-bit values passed by value; the cell comes last, the same order as
    /// MouseClick on the interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_MouseClickEventHandler(
        System.Int16 Button, 
        System.Int16 Shift, 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);

    /// <summary>
    /// The third argument is typed Column, not Cell as in the mouse-click delegate, matching
    /// CaptionMouseClick on the event interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_CaptionMouseClickEventHandler(
        System.Int16 Button, 
        System.Int16 Shift, 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Column CurrentCell);

    /// <summary>
    /// The Pre variants share the Cell-only signature of their counterparts and have no Cancel
    /// parameter, so nothing a handler does through these arguments is returned to the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_PreColumnSelChangeEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);

    /// <summary>
    /// Pairs with the item selection-change delegate; the interface method is DispId 10 instead of
    /// 2.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_PreItemSelChangeEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);

    /// <summary>
    /// Pairs with the selection-change delegate; the interface method is DispId 11 instead of 3.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_PreSelChangeEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);

    /// <summary>
    /// Same shape as the validate-cell delegate, including the writable Cancel; only the interface
    /// DispId differs, 12 against 4.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_ValidateOnChangeEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Cell CurrentCell, 
        System.Boolean ItemChange, 
        ref System.Boolean Cancel);

    /// <summary>
    /// X and Y are doubles, matching the R8 marshaling on Popup.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_PopupEventHandler(System.Double X, System.Double Y);

    /// <summary>
    /// Effect arrives by value, so a handler can only read it, unlike the drop and drag-over
    /// delegates where it is by ref.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_OLECompleteDragEventHandler(System.Int32 Effect);

    /// <summary>
    /// Effect is by ref and In/Out I4 on the interface, so a handler can return an adjusted effect
    /// value; Data is a COM interface pointer wrapped for managed use.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_OLEDragDropEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
        ref System.Int32 Effect, 
        System.Int16 Button, 
        System.Int16 Shift, 
        System.Double X, 
        System.Double Y);

    /// <summary>
    /// Same as the drag-drop delegate plus a trailing 16-bit State; the order matches the interface
    /// method, so each argument can be forwarded in place.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_OLEDragOverEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
        ref System.Int32 Effect, 
        System.Int16 Button, 
        System.Int16 Shift, 
        System.Double X, 
        System.Double Y, 
        System.Int16 State);

    /// <summary>
    /// DefaultCursors is by ref and marshaled as VariantBool In/Out, so a handler's true or false
    /// goes back as a VARIANT_BOOL.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_OLEGiveFeedbackEventHandler(System.Int32 Effect, ref System.Boolean DefaultCursors);

    /// <summary>
    /// AllowedEffects is by ref and In/Out I4 on the interface, so a handler can change the effects
    /// value the control receives.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_OLEStartDragEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
        ref System.Int32 AllowedEffects);

    /// <summary>
    /// FillFrom and FillTo arrive as two 32-bit values by value; nothing here checks their order or
    /// range.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_PagedFillEventHandler(System.Int32 FillFrom, System.Int32 FillTo);

    /// <summary>
    /// Index is a 32-bit value passed by value, matching the I4 marshaling on ComboboxSelChange.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_ComboboxSelChangeEventHandler(System.Int32 Index);

    /// <summary>
    /// Parameterless: the handler receives only the notification, with no arguments to read or
    /// write.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOGridEvents_PreItemLostFocusEventHandler();

    [ComVisible(false)]
    public delegate void _DSGOGridEvents_DrillDownButtonClickEventHandler();

    /// <summary>
    /// Identical in signature to the grid key-press delegate, but .NET delegate types with equal
    /// signatures are not interchangeable, so the list events keep their own set.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOListEvents_KeyPressEventHandler(ref System.Int16 KeyAscii);

    [ComVisible(false)]
    public delegate void _DSGOListEvents_KeyDownEventHandler(System.Int16 KeyCode, System.Int16 Shift);

    [ComVisible(false)]
    public delegate void _DSGOListEvents_KeyUpEventHandler(System.Int16 KeyCode, System.Int16 Shift);

    /// <summary>
    /// List selection passes an Item, where the grid's selection delegates pass a Cell.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOListEvents_SelChangeEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Item CurrentItem);

    [ComVisible(false)]
    public delegate void _DSGOListEvents_DblClkEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Item CurrentItem);

    [ComVisible(false)]
    public delegate void _DSGOListEvents_MouseClickEventHandler(
        System.Int16 Button, 
        System.Int16 Shift, 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Item CurrentItem);

    /// <summary>
    /// The last argument is a Column, matching CaptionMouseClick on the list event interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOListEvents_CaptionMouseClickEventHandler(
        System.Int16 Button, 
        System.Int16 Shift, 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Column Column);

    /// <summary>
    /// Item-only signature like the list selection delegate and no Cancel parameter, so nothing
    /// flows back to the control from it.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOListEvents_PreSelChangeEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Item CurrentItem);

    /// <summary>
    /// Same two by-value 32-bit bounds as the grid paged-fill delegate, matched to DispId 6 on the
    /// list event interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOListEvents_PagedFillEventHandler(System.Int32 FillFrom, System.Int32 FillTo);

    [ComVisible(false)]
    public delegate void _DSGOListEvents_OLECompleteDragEventHandler(System.Int32 Effect);

    [ComVisible(false)]
    public delegate void _DSGOListEvents_OLEDragDropEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
        ref System.Int32 Effect, 
        System.Int16 Button, 
        System.Int16 Shift, 
        System.Double X, 
        System.Double Y);

    [ComVisible(false)]
    public delegate void _DSGOListEvents_OLEDragOverEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
        ref System.Int32 Effect, 
        System.Int16 Button, 
        System.Int16 Shift, 
        System.Double X, 
        System.Double Y, 
        System.Int16 State);

    [ComVisible(false)]
    public delegate void _DSGOListEvents_OLEGiveFeedbackEventHandler(System.Int32 Effect, ref System.Boolean DefaultCursors);

    [ComVisible(false)]
    public delegate void _DSGOListEvents_OLEStartDragEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
        ref System.Int32 AllowedEffects);

    /// <summary>
    /// Carries the Item passed to StateChange; the post-state-change delegate that follows carries
    /// nothing.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOListEvents_StateChangeEventHandler(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ZenreRex.Item Item);

    /// <summary>
    /// Parameterless, matching PostStateChange (DispId 13) on the list event interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOListEvents_PostStateChangeEventHandler();

    [ComVisible(false)]
    public delegate void _DSGOListEvents_PreItemLostFocusEventHandler();

    /// <summary>
    /// Last list delegate, matching DrillDownButtonClick, DispId 15, the highest positive DispId in
    /// the list event interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSGOListEvents_DrillDownButtonClickEventHandler();

    #endregion


    #region Interfaces

    /// <summary>
    /// Grid event interface called through IDispatch by DispId, so the DispId values, not
    /// declaration order, decide which method a call reaches and must match the control's own
    /// numbering. Every method is void and has a same-named delegate above with the same
    /// parameters.
    /// </summary>
    [Guid("752F5346-B7BC-11D0-9DF4-008048AADD4E")]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DSGOGridEvents
    {
        
        /// <summary>
        /// Negative DispIds are reserved stock identifiers from OLE Automation; KeyPress, KeyDown
        /// and KeyUp use the same three values in _DSGOListEvents.
        /// </summary>
        [DispId(-603)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyPress([In, 
            Out, 
            MarshalAs(UnmanagedType.I2)] ref System.Int16 KeyAscii);
        
        /// <summary>
        /// Both arguments are In-only I2, so the control receives nothing back from this call.
        /// </summary>
        [DispId(-602)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyDown([In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 KeyCode, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift);
        
        [DispId(-604)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyUp([In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 KeyCode, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift);
        
        /// <summary>
        /// DispIds 1 to 22 run without gaps across the grid's own events, starting here.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ColumnSelChange(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ItemSelChange(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelChange(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);
        
        /// <summary>
        /// VariantBool marshals each bool as a 16-bit VARIANT_BOOL (-1 true, 0 false) instead of a
        /// 4-byte Win32 BOOL; Cancel is In and Out so the callee's value is returned.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ValidateCell(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Cell CurrentCell, 
            [In, 
            MarshalAs(UnmanagedType.VariantBool)] System.Boolean ItemChange, 
            [In, 
            Out, 
            MarshalAs(UnmanagedType.VariantBool)] ref System.Boolean Cancel);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DblClk(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void NewItem(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Item CurrentItem);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseClick(
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Button, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift, 
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);
        
        /// <summary>
        /// Takes a Column as its third argument where MouseClick takes a Cell, though both use
        /// DispId-bound positional arguments of the same count.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CaptionMouseClick(
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Button, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift, 
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Column CurrentCell);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PreColumnSelChange(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PreItemSelChange(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PreSelChange(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Cell CurrentCell);
        
        /// <summary>
        /// Same marshaling as ValidateCell, including the In/Out Cancel, under DispId 12.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ValidateOnChange(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Cell CurrentCell, 
            [In, 
            MarshalAs(UnmanagedType.VariantBool)] System.Boolean ItemChange, 
            [In, 
            Out, 
            MarshalAs(UnmanagedType.VariantBool)] ref System.Boolean Cancel);
        
        /// <summary>
        /// Coordinates are marshaled as R8, 64-bit doubles.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Popup(
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double X, 
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double Y);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLECompleteDrag(
            [In, 
            MarshalAs(UnmanagedType.I4)] System.Int32 Effect);
        
        /// <summary>
        /// Effect is the only In/Out argument; every other argument is In-only.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEDragDrop(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
            [In, 
            Out, 
            MarshalAs(UnmanagedType.I4)] ref System.Int32 Effect, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Button, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift, 
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double X, 
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double Y);
        
        /// <summary>
        /// Seven arguments: the drag-drop list plus a trailing I2 State.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEDragOver(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
            [In, 
            Out, 
            MarshalAs(UnmanagedType.I4)] ref System.Int32 Effect, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Button, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift, 
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double X, 
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double Y, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 State);
        
        /// <summary>
        /// DefaultCursors is In/Out VariantBool, so the callee's answer is returned to the caller.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEGiveFeedback(
            [In, 
            MarshalAs(UnmanagedType.I4)] System.Int32 Effect, 
            [In, 
            Out, 
            MarshalAs(UnmanagedType.VariantBool)] ref System.Boolean DefaultCursors);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEStartDrag(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
            [In, 
            Out, 
            MarshalAs(UnmanagedType.I4)] ref System.Int32 AllowedEffects);
        
        /// <summary>
        /// Both bounds are In-only I4 values.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PagedFill(
            [In, 
            MarshalAs(UnmanagedType.I4)] System.Int32 FillFrom, 
            [In, 
            MarshalAs(UnmanagedType.I4)] System.Int32 FillTo);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ComboboxSelChange(
            [In, 
            MarshalAs(UnmanagedType.I4)] System.Int32 Index);
        
        /// <summary>
        /// Takes no arguments, under DispId 21.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PreItemLostFocus();
        
        /// <summary>
        /// DispId 22 ends the contiguous 1 to 22 range.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DrillDownButtonClick();
    }

    /// <summary>
    /// List control interface, flagged hidden as well as dispatchable, so type-library browsers can
    /// hide it while late-bound calls still work. Methods and properties share one DispId space:
    /// the methods use 23, 26, 27, -550 and -552, numbers not used by any property, so a new member
    /// needs an unused number such as 30.
    /// </summary>
    [Guid("752F5342-B7BC-11D0-9DF4-008048AADD4E")]
    [TypeLibType(((short)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DSGOList
    {
        
        /// <summary>
        /// -550 is a reserved stock DispId, like the other negative values in this interface.
        /// </summary>
        [DispId(-550)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Refresh();
        
        /// <summary>
        /// Text is marshaled as a BSTR; Start and Partial are Optional objects marshaled as
        /// VARIANTs (Struct), so callers may leave them out and the method returns a 32-bit
        /// integer.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        System.Int32 Find(
            [In, 
            MarshalAs(UnmanagedType.BStr)] System.String Text, 
            [Optional(), 
            In] 
            [MarshalAs(UnmanagedType.Struct)] System.Object Start, 
            [Optional(), 
            In] 
            [MarshalAs(UnmanagedType.Struct)] System.Object Partial);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEDrag();
        
        /// <summary>
        /// X and Y go out as R8 doubles; the result comes back as a COM interface pointer wrapped
        /// as an Item.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ZenreRex.Item HitTest(
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double X, 
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double Y);
        
        /// <summary>
        /// -552 is another reserved stock DispId.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();

        /// <summary>
        /// Properties the list wrapper forwards, bound by DispId like the methods.
        /// </summary>
        [DispId(1)]
        ListStyle Style { get; set; }
        /// <summary>
        /// A property's getter and setter share one DispId, so each property here uses one number
        /// for both.
        /// </summary>
        [DispId(2)]
        SelectStyle SelectStyle { get; set; }
        [DispId(3)]
        bool Sort { get; set; }
        [DispId(4)]
        bool AllowRowSize { get; set; }
        [DispId(5)]
        bool IntegralHeight { get; set; }
        [DispId(6)]
        bool CaptionVisible { get; set; }
        [DispId(7)]
        bool GuideVisible { get; set; }
        /// <summary>
        /// Image lists are exchanged as strings here, not as objects.
        /// </summary>
        [DispId(8)]
        string ImageList { get; set; }
        [DispId(9)]
        string SmallImageList { get; set; }
        /// <summary>
        /// Declared int, a 32-bit value.
        /// </summary>
        [DispId(10)]
        int VisibleItems { get; set; }
        /// <summary>
        /// Declared short, a 16-bit value, unlike the int counts.
        /// </summary>
        [DispId(11)]
        short AlternateItems { get; set; }
        /// <summary>
        /// Colors are exchanged as unsigned 32-bit values; the four alternate colors use DispIds 12
        /// to 15.
        /// </summary>
        [DispId(12)]
        uint AlternateBackColor { get; set; }
        [DispId(13)]
        uint AlternateForeColor { get; set; }
        [DispId(14)]
        uint AlternateHighlightedBackColor { get; set; }
        [DispId(15)]
        uint AlternateHighlightedForeColor { get; set; }
        [DispId(16)]
        int PagedCount { get; set; }
        [DispId(17)]
        bool AutoRedraw { get; set; }
        /// <summary>
        /// Declared object, so any automation-compatible value can be assigned as the data source.
        /// </summary>
        [DispId(18)]
        object DataSource { get; set; }
        /// <summary>
        /// Collections such as Columns and Items come back as COM objects wrapped for managed use.
        /// </summary>
        [DispId(19)]
        Columns Columns { get; set; }
        [DispId(20)]
        Items Items { get; set; }
        [DispId(21)]
        Item CurrentItem { get; set; }
        [DispId(22)]
        SelectedItems SelectedItems { get; set; }
        /// <summary>
        /// DispId 24 follows 22 because 23 belongs to Find.
        /// </summary>
        [DispId(24)]
        OLEDragMode OLEDragMode { get; set; }
        [DispId(25)]
        OLEDropMode OLEDropMode { get; set; }
        /// <summary>
        /// Negative DispIds from here on are reserved stock identifiers for common control
        /// properties.
        /// </summary>
        [DispId(-520)]
        Appearance Appearance { get; set; }
        [DispId(-504)]
        BorderStyle BorderStyle { get; set; }
        [DispId(-512)]
        stdole.StdFont Font { get; set; }
        /// <summary>
        /// The window handle is declared int, a 32-bit value.
        /// </summary>
        [DispId(-515)]
        int hWnd { get; set; }
        [DispId(-514)]
        bool Enabled { get; set; }
        /// <summary>
        /// DispId 28 follows the 26 and 27 used by OLEDrag and HitTest.
        /// </summary>
        [DispId(28)]
        bool RefreshOnScroll { get; set; }
        [DispId(-521)]
        MousePointer MousePointer { get; set; }
        /// <summary>
        /// DispId 29 is the highest positive number in this interface.
        /// </summary>
        [DispId(29)]
        bool AlwaysShowIcon { get; set; }
    }

    /// <summary>
    /// List event interface with the same attributes as the grid's, but with fewer members, DispIds
    /// 1 to 15 plus the three negative key ids, and Item arguments where the grid passes Cell.
    /// Same-named events have different numbers in the two interfaces, for example SelChange is 3
    /// in the grid and 1 here, so one numbering cannot serve both.
    /// </summary>
    [Guid("752F5343-B7BC-11D0-9DF4-008048AADD4E")]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable)))]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DSGOListEvents
    {
        
        /// <summary>
        /// Same stock key DispIds and marshaling as the grid event interface.
        /// </summary>
        [DispId(-603)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyPress([In, 
            Out, 
            MarshalAs(UnmanagedType.I2)] ref System.Int16 KeyAscii);
        
        [DispId(-602)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyDown([In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 KeyCode, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift);
        
        [DispId(-604)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyUp([In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 KeyCode, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift);
        
        /// <summary>
        /// DispId 1 here, against 3 for the grid's SelChange.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelChange(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Item CurrentItem);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DblClk(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Item CurrentItem);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseClick(
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Button, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift, 
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Item CurrentItem);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CaptionMouseClick(
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Button, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift, 
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Column Column);
        
        /// <summary>
        /// DispId 5 here, against 11 for the grid's PreSelChange.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PreSelChange(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Item CurrentItem);
        
        /// <summary>
        /// DispId 6 here, against 19 for the grid's PagedFill.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PagedFill(
            [In, 
            MarshalAs(UnmanagedType.I4)] System.Int32 FillFrom, 
            [In, 
            MarshalAs(UnmanagedType.I4)] System.Int32 FillTo);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLECompleteDrag(
            [In, 
            MarshalAs(UnmanagedType.I4)] System.Int32 Effect);
        
        /// <summary>
        /// The drag-and-drop methods use 7 to 11 here, where the grid uses 14 to 18.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEDragDrop(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
            [In, 
            Out, 
            MarshalAs(UnmanagedType.I4)] ref System.Int32 Effect, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Button, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift, 
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double X, 
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double Y);
        
        /// <summary>
        /// Seven arguments like the grid's OLEDragOver, ending with the I2 State.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEDragOver(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
            [In, 
            Out, 
            MarshalAs(UnmanagedType.I4)] ref System.Int32 Effect, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Button, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 Shift, 
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double X, 
            [In, 
            MarshalAs(UnmanagedType.R8)] System.Double Y, 
            [In, 
            MarshalAs(UnmanagedType.I2)] System.Int16 State);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEGiveFeedback(
            [In, 
            MarshalAs(UnmanagedType.I4)] System.Int32 Effect, 
            [In, 
            Out, 
            MarshalAs(UnmanagedType.VariantBool)] ref System.Boolean DefaultCursors);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEStartDrag(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.VBDataObject Data, 
            [In, 
            Out, 
            MarshalAs(UnmanagedType.I4)] ref System.Int32 AllowedEffects);
        
        /// <summary>
        /// Passes one Item as an interface pointer; the next two methods take no arguments.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StateChange(
            [In, 
            MarshalAs(UnmanagedType.Interface)] ZenreRex.Item Item);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PostStateChange();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PreItemLostFocus();
        
        /// <summary>
        /// DispId 15 ends the contiguous 1 to 15 range.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DrillDownButtonClick();
    }
    #endregion
}
