/*
 * Exposes a COM calculator control to .NET as a class whose members have no managed bodies. Each
 * call is forwarded by the runtime to the COM object that the GUID identifies, using the dispatch
 * ID on that member. Properties cover the value, its limits and precision, and the usual control
 * look. The events surface the control's key, click and change notifications through the source
 * interface named in ComSourceInterfaces.
 */
namespace ValnoZa
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with the GUID makes creating this class create the COM object.
    /// ClassInterfaceType.None exposes only the implemented interfaces. The ComSourceInterfaces
    /// string is a double-null-terminated list that names the one event interface.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ValnoZa._DSGOCalcEvents\0\0"), DefaultMember("_Value"), Guid("7F8693DC-B641-11D0-8AE2-008048AB0B3A"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class ZALTETOCalcClass : _DSGOCalc, ZALTETOCalc, _DSGOCalcEvents_Event
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means the runtime supplies the body,
        /// dispatching to the COM object by DispId 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SetFocus();
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowPopup();
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
        [DispId(1)]
        public virtual extern short MaxLength { get; set; }
        [DispId(2)]
        public virtual extern short DecimalPlaces { get; set; }
        [DispId(3)]
        public virtual extern bool Locked { get; set; }
        [DispId(4)]
        public virtual extern bool ButtonVisible { get; set; }
        [DispId(5)]
        public virtual extern double MinValue { get; set; }
        [DispId(6)]
        public virtual extern double MaxValue { get; set; }
        [DispId(7)]
        public virtual extern object Value { get; set; }
        [DispId(8)]
        public virtual extern bool Dirty { get; set; }
        /// <summary>
        /// DispId 0 is the standard OLE value ID, and DefaultMember points here, so late-bound
        /// callers that name no member read or write _Value.
        /// </summary>
        [DispId(0)]
        public virtual extern object _Value { get; set; }
        /// <summary>
        /// The negative IDs from here to hWnd are standard OLE stock-property IDs, such as -520 for
        /// appearance, -512 for font and -515 for the window handle.
        /// </summary>
        [DispId(-520)]
        public virtual extern Appearance Appearance { get; set; }
        [DispId(-504)]
        public virtual extern short BorderStyle { get; set; }
        [DispId(-514)]
        public virtual extern bool Enabled { get; set; }
        [DispId(-512)]
        public virtual extern stdole.StdFont Font { get; set; }
        /// <summary>
        /// Colors travel as unsigned 32-bit OLE color values.
        /// </summary>
        [DispId(-501)]
        public virtual extern uint BackColor { get; set; }
        [DispId(-513)]
        public virtual extern uint ForeColor { get; set; }
        [DispId(-515)]
        public virtual extern int hWnd { get; set; }
        [DispId(100)]
        public virtual extern bool NoF4 { get; set; }
        /// <summary>
        /// Adding or removing a handler connects it to, or disconnects it from, the control's event
        /// interface rather than storing a managed delegate list.
        /// </summary>
        public virtual extern event _DSGOCalcEvents_KeyPressEventHandler KeyPress;
        public virtual extern event _DSGOCalcEvents_KeyDownEventHandler KeyDown;
        public virtual extern event _DSGOCalcEvents_KeyUpEventHandler KeyUp;
        public virtual extern event _DSGOCalcEvents_ClickEventHandler Click;
        public virtual extern event _DSGOCalcEvents_ChangeEventHandler Change;
    }
}
