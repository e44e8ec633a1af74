/*
 * Describes the late-bound dispatch interface of a calculator-style COM control, so managed code
 * can call its methods and get or set its properties through IDispatch. Each call is routed by the
 * DispId on the member, not by declaration order, so reordering members is harmless but changing a
 * DispId breaks the binding.
 */
namespace ValnoZa
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember names _Value, whose DispId 0 is the standard OLE value id, so a
    /// default-property access on the control resolves to it.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("_Value"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("7f8693da-b641-11d0-8ae2-008048ab0b3a")]
    public interface _DSGOCalc
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        void SetFocus();
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowPopup();
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
        /// <summary>
        /// Properties the wrapper forwards; each binds by its DispId like the methods above.
        /// </summary>
        [DispId(1)]
        short MaxLength { get; set; }
        [DispId(2)]
        short DecimalPlaces { get; set; }
        [DispId(3)]
        bool Locked { get; set; }
        [DispId(4)]
        bool ButtonVisible { get; set; }
        [DispId(5)]
        double MinValue { get; set; }
        [DispId(6)]
        double MaxValue { get; set; }
        [DispId(7)]
        object Value { get; set; }
        [DispId(8)]
        bool Dirty { get; set; }
        [DispId(0)]
        object _Value { get; set; }
        /// <summary>
        /// The negative DispIds from here through hWnd are the standard OLE stock property ids,
        /// which the control must serve under those exact numbers.
        /// </summary>
        [DispId(-520)]
        Appearance Appearance { get; set; }
        [DispId(-504)]
        short BorderStyle { get; set; }
        [DispId(-514)]
        bool Enabled { get; set; }
        [DispId(-512)]
        stdole.StdFont Font { get; set; }
        [DispId(-501)]
        uint BackColor { get; set; }
        [DispId(-513)]
        uint ForeColor { get; set; }
        [DispId(-515)]
        int hWnd { get; set; }
        [DispId(100)]
        bool NoF4 { get; set; }
    }
}
