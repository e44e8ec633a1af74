/*
 * Declares how managed code reaches a text box control through COM. A dual interface lists its two
 * methods and its properties, and a ComImport class implements the same members as extern, so each
 * call goes through the runtime to the native control. Each property's getter and setter share one
 * DispId, and the class repeats every id of the interface, so callers that dispatch by id and
 * callers that use the vtable reach the same member. Events come from a separate source interface
 * that the class names.
 */
namespace BridaVan {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is dual and ComImport, the order of its members fixes the vtable slots
    /// the runtime calls through; moving, adding or removing a member shifts every later slot and
    /// sends calls to the wrong native method, so any change must match the native layout exactly.
    /// </summary>
    [ComImport(), Guid("7FEC5BC5-24D6-47E0-8BCF-86D85707A757"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _JalrirelTextBox {
        /// <summary>
        /// The two methods take ids from a different range than the properties; each id must stay
        /// equal to the one on the matching class member below, since IDispatch callers are routed
        /// by id.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OLEDrag();
        /// <summary>
        /// The properties the wrapper forwards; BorderStyle, Alignment, HideSelection, hwnd,
        /// MultiLine and Scrollbars can only be read.
        /// </summary>
        [DispId(1745027093)]
        uint BackColor { [DispId(1745027093)] get; [DispId(1745027093)] [param: In] set; }
        [DispId(1745027092)]
        uint ForeColor { [DispId(1745027092)] get; [DispId(1745027092)] [param: In] set; }
        [DispId(1745027091)]
        bool FontBold { [DispId(1745027091)] get; [DispId(1745027091)] [param: In] set; }
        [DispId(1745027090)]
        bool FontItalic { [DispId(1745027090)] get; [DispId(1745027090)] [param: In] set; }
        [DispId(1745027089)]
        bool FontUnderline { [DispId(1745027089)] get; [DispId(1745027089)] [param: In] set; }
        /// <summary>
        /// -512 is the standard OLE dispatch id for a font; Font exchanges a whole stdole.StdFont
        /// object, while FontBold, FontItalic and FontUnderline above are separate bool properties
        /// with their own ids.
        /// </summary>
        [DispId(-512)]
        stdole.StdFont Font { [DispId(-512)] get; [DispId(-512)] [param: In] set; }
        [DispId(1745027088)]
        VBRUN.BorderStyleConstants BorderStyle { [DispId(1745027088)] get; }
        [DispId(1745027087)]
        string Text { [DispId(1745027087)] get; [DispId(1745027087)] [param: In] set; }
        /// <summary>
        /// PasswordChar is typed as string, not char, so callers pass text.
        /// </summary>
        [DispId(1745027086)]
        string PasswordChar { [DispId(1745027086)] get; [DispId(1745027086)] [param: In] set; }
        [DispId(1745027085)]
        short Alignment { [DispId(1745027085)] get; }
        [DispId(1745027084)]
        bool Enabled { [DispId(1745027084)] get; [DispId(1745027084)] [param: In] set; }
        [DispId(1745027083)]
        bool HideSelection { [DispId(1745027083)] get; }
        [DispId(1745027082)]
        bool Locked { [DispId(1745027082)] get; [DispId(1745027082)] [param: In] set; }
        [DispId(1745027081)]
        int hwnd { [DispId(1745027081)] get; }
        [DispId(1745027080)]
        int MaxLength { [DispId(1745027080)] get; [DispId(1745027080)] [param: In] set; }
        [DispId(1745027079)]
        stdole.StdPicture MouseIcon { [DispId(1745027079)] get; [DispId(1745027079)] [param: In] set; }
        [DispId(1745027078)]
        short MousePointer { [DispId(1745027078)] get; [DispId(1745027078)] [param: In] set; }
        [DispId(1745027077)]
        bool MultiLine { [DispId(1745027077)] get; }
        [DispId(1745027076)]
        short Scrollbars { [DispId(1745027076)] get; }
        /// <summary>
        /// ConvertCase and AcceptType take the CaseType and CharacterType enumerations of this
        /// namespace, so only their named values are meant to be passed.
        /// </summary>
        [DispId(1745027075)]
        CaseType ConvertCase { [DispId(1745027075)] get; [DispId(1745027075)] [param: In] set; }
        [DispId(1745027074)]
        CharacterType AcceptType { [DispId(1745027074)] get; [DispId(1745027074)] [param: In] set; }
        [DispId(1745027073)]
        VBRUN.OLEDropConstants OLEDropMode { [DispId(1745027073)] get; [DispId(1745027073)] [param: In] set; }
        /// <summary>
        /// OLEDragMode uses id 1745027072, the same number ItemData uses on the select control; ids
        /// only need to be unique within one interface, so the overlap causes no clash.
        /// </summary>
        [DispId(1745027072)]
        VBRUN.OLEDragConstants OLEDragMode { [DispId(1745027072)] get; [DispId(1745027072)] [param: In] set; }
    }

    /// <summary>
    /// The class takes its events from __JalrirelTextBox through ComSourceInterfaces. The string
    /// there ends in a double null.
    /// </summary>
    [ComImport(), Guid("B259D3D3-FEE7-4192-8D2C-A8A4DF572422"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FControl), ComSourceInterfaces("BridaVan.__JalrirelTextBox\0\0")]
    public class JalrirelTextBoxClass : _JalrirelTextBox, JalrirelTextBox, __JalrirelTextBox_Event {
        
        /// <summary>
        /// Each extern member has no managed body; the runtime forwards the call to the native
        /// object created from the class Guid, so behaviour and validation come from that object,
        /// and a failing HRESULT surfaces as an exception.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OLEDrag();
        /// <summary>
        /// BackColor and ForeColor are plain uint here, without the OLE_COLOR alias the popup
        /// interface puts on its colour properties.
        /// </summary>
        [DispId(1745027093)]
        public virtual extern uint BackColor { [DispId(1745027093)] get; [DispId(1745027093)] [param: In] set; }
        [DispId(1745027092)]
        public virtual extern uint ForeColor { [DispId(1745027092)] get; [DispId(1745027092)] [param: In] set; }
        [DispId(1745027091)]
        public virtual extern bool FontBold { [DispId(1745027091)] get; [DispId(1745027091)] [param: In] set; }
        [DispId(1745027090)]
        public virtual extern bool FontItalic { [DispId(1745027090)] get; [DispId(1745027090)] [param: In] set; }
        [DispId(1745027089)]
        public virtual extern bool FontUnderline { [DispId(1745027089)] get; [DispId(1745027089)] [param: In] set; }
        [DispId(-512)]
        public virtual extern stdole.StdFont Font { [DispId(-512)] get; [DispId(-512)] [param: In] set; }
        [DispId(1745027088)]
        public virtual extern VBRUN.BorderStyleConstants BorderStyle { [DispId(1745027088)] get; }
        [DispId(1745027087)]
        public virtual extern string Text { [DispId(1745027087)] get; [DispId(1745027087)] [param: In] set; }
        [DispId(1745027086)]
        public virtual extern string PasswordChar { [DispId(1745027086)] get; [DispId(1745027086)] [param: In] set; }
        [DispId(1745027085)]
        public virtual extern short Alignment { [DispId(1745027085)] get; }
        [DispId(1745027084)]
        public virtual extern bool Enabled { [DispId(1745027084)] get; [DispId(1745027084)] [param: In] set; }
        [DispId(1745027083)]
        public virtual extern bool HideSelection { [DispId(1745027083)] get; }
        [DispId(1745027082)]
        public virtual extern bool Locked { [DispId(1745027082)] get; [DispId(1745027082)] [param: In] set; }
        /// <summary>
        /// hwnd is read-only and comes back as a 32-bit int.
        /// </summary>
        [DispId(1745027081)]
        public virtual extern int hwnd { [DispId(1745027081)] get; }
        [DispId(1745027080)]
        public virtual extern int MaxLength { [DispId(1745027080)] get; [DispId(1745027080)] [param: In] set; }
        [DispId(1745027079)]
        public virtual extern stdole.StdPicture MouseIcon { [DispId(1745027079)] get; [DispId(1745027079)] [param: In] set; }
        [DispId(1745027078)]
        public virtual extern short MousePointer { [DispId(1745027078)] get; [DispId(1745027078)] [param: In] set; }
        [DispId(1745027077)]
        public virtual extern bool MultiLine { [DispId(1745027077)] get; }
        [DispId(1745027076)]
        public virtual extern short Scrollbars { [DispId(1745027076)] get; }
        [DispId(1745027075)]
        public virtual extern CaseType ConvertCase { [DispId(1745027075)] get; [DispId(1745027075)] [param: In] set; }
        [DispId(1745027074)]
        public virtual extern CharacterType AcceptType { [DispId(1745027074)] get; [DispId(1745027074)] [param: In] set; }
        [DispId(1745027073)]
        public virtual extern VBRUN.OLEDropConstants OLEDropMode { [DispId(1745027073)] get; [DispId(1745027073)] [param: In] set; }
        /// <summary>
        /// OLEDragMode and OLEDropMode use VBRUN enumerations, as BorderStyle does, so this
        /// assembly needs the VBRUN interop types to build.
        /// </summary>
        [DispId(1745027072)]
        public virtual extern VBRUN.OLEDragConstants OLEDragMode { [DispId(1745027072)] get; [DispId(1745027072)] [param: In] set; }
    }
}
