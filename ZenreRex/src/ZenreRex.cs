/*
 * Declares the .NET interop surface for a COM list control's object model: integer enums for
 * property values, creatable class wrappers, and IDispatch-based interfaces for cells, columns,
 * combo boxes, items, popup columns and selected items. Every method is an extern stub with no
 * managed body, so a call is handed to the COM object under the DispId shown on it. Each class
 * wrapper repeats the members of its matching interface with the same DispIds. The collection
 * types return element wrappers and expose COM enumeration as an IEnumerator, so managed code can
 * walk them with foreach.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZenreRex;

/// <summary>
/// Values are explicit so the integer that reaches the COM object stays fixed: left is 0, right 1,
/// center 2.
/// </summary>
public enum Alignment
{
    lstAlignLeft = 0,
    lstAlignRight = 1,
    lstAlignCenter = 2
}

public enum Appearance
{
    lstAppearFlat = 0,
    lstAppear3D = 1
}

public enum BorderStyle
{
    lstBorderNone = 0,
    lstBorderFixedSingle = 1
}

/// <summary>
/// Each value is a single distinct bit (16, 32, 64, 2048), so several styles can be ORed into one
/// integer, for example calcLocked | calcNegatives gives 48.
/// </summary>
public enum CalculatorStyles
{
    calcLocked = 32, // 0x00000020
    calcButtonInvisible = 64, // 0x00000040
    calcNegatives = 16, // 0x00000010
    calcNoF4 = 2048 // 0x00000800
}

/// <summary>
/// ComImport with this Guid makes the Guid the CLSID, so constructing the class asks COM to create
/// the object. TypeLibType 2 is the FCanCreate flag.
/// </summary>
[TypeLibType((short) 2)]
[DefaultMember("_Value")]
[Guid("BA4E12C6-BD46-11D0-9E06-008048AADD4E")]
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
public class CellClass : ICell, Cell
{
    /// <summary>
    /// DispId 9 must stay equal to ICell.ShowPopup, because the call is dispatched by that number
    /// and not by its name.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(9)]
    public virtual extern void ShowPopup();
}

[TypeLibType((short) 2)]
[DefaultMember("_Item")]
[Guid("BA4E12C3-BD46-11D0-9E06-008048AADD4E")]
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
public class CellsClass : ICells, Cells, IEnumerable
{
    /// <summary>
    /// Index travels as a VARIANT by reference, so callers pass it as an object variable.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Cell Item([MarshalAs(UnmanagedType.Struct)] ref object Index);

    /// <summary>
    /// Same signature as Item, but DispId 0 is the COM default value, which DefaultMember("_Item")
    /// names as the default member.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Cell _Item([MarshalAs(UnmanagedType.Struct)] ref object Index);

    /// <summary>
    /// DispId -4 is the standard new-enum id; the custom marshaler wraps the returned IEnumVARIANT
    /// as a .NET IEnumerator.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
}

[TypeLibType((short) 2)]
[Guid("752F5361-B7BC-11D0-9DF4-008048AADD4E")]
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
public class ColumnClass : IColumn, Column
{
    /// <summary>
    /// ColumnClass uses DispId 30 for ShowPopup where CellClass uses 9, because DispIds are matched
    /// per interface, here to IColumn.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(30)]
    public virtual extern void ShowPopup();
}

[TypeLibType((short) 2)]
[DefaultMember("_Item")]
[Guid("752F535E-B7BC-11D0-9DF4-008048AADD4E")]
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
public class ColumnsClass : IColumns, Columns, IEnumerable
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    public virtual extern void Clear();

    /// <summary>
    /// All four arguments are optional VARIANTs; a C# caller may omit them, and interop then sends
    /// the standard missing-parameter value so the control applies its own defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Column Add(
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Index,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Key,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Caption,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Width);

    /// <summary>
    /// Index is a by-reference VARIANT, just as in Item and _Item.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] ref object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(5)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Column Item([MarshalAs(UnmanagedType.Struct)] ref object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Column _Item([MarshalAs(UnmanagedType.Struct)] ref object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
}

[TypeLibType((short) 2)]
[Guid("5D1F911C-15CC-4A5C-B2D4-5F38BF4E69F3")]
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
public class ComboBoxControlClass : IComboBoxControl, ComboBoxControl
{
    /// <summary>
    /// Unlike the other collections, this type takes plain int indexes and BSTR text instead of
    /// VARIANTs.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern void Clear();

    /// <summary>
    /// The BStr return is marshaled to a .NET string.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string Item(int Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern void Remove(int Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(6)]
    public virtual extern void Add([MarshalAs(UnmanagedType.BStr)] string Text);
}

/// <summary>
/// Values are implicit, running from lstCtlEdit = 0 to lstCtlComboBox = 5; inserting or reordering
/// members would shift every later value sent to the control.
/// </summary>
public enum ControlType
{
    lstCtlEdit,
    lstCtlNumeric,
    lstCtlCalculator,
    lstCtlDate,
    lstCtlPopup,
    lstCtlComboBox
}

/// <summary>
/// Implicit values run from lstDataString = 0 to lstDataBit = 6, so member order is part of the
/// contract.
/// </summary>
public enum DataType
{
    lstDataString,
    lstDataLong,
    lstDataInteger,
    lstDataDouble,
    lstDataSingle,
    lstDataDate,
    lstDataBit
}

/// <summary>
/// Bit values differ from CalculatorStyles: here 16 is the button-invisible bit, while in
/// CalculatorStyles 16 is calcNegatives and the button bit is 64. Casting one style enum to another
/// therefore changes its meaning.
/// </summary>
public enum DateStyles
{
    dateLocked = 32, // 0x00000020
    dateButtonInvisible = 16, // 0x00000010
    dateNoF4 = 2048 // 0x00000800
}

/// <summary>
/// editLocked uses 2048, which is the NoF4 bit in the calculator and date styles, so each enum is
/// valid only for its own control type.
/// </summary>
public enum EditStyles
{
    editLocked = 2048, // 0x00000800
    editUppercase = 8,
    editNumeric = 8192 // 0x00002000
}

/// <summary>
/// InterfaceIsIDispatch means every call goes through IDispatch.Invoke by DispId. TypeLibType 4096
/// is the FDispatchable flag.
/// </summary>
[Guid("BA4E12C4-BD46-11D0-9E06-008048AADD4E")]
[DefaultMember("_Value")]
[TypeLibType((short) 4096)]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ICell
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(9)]
    void ShowPopup();
}

[TypeLibType((short) 4096)]
[DefaultMember("_Item")]
[Guid("BA4E12C1-BD46-11D0-9E06-008048AADD4E")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ICells : IEnumerable
{
    /// <summary>
    /// Item and _Item take the same VARIANT index and return a Cell; only the DispId differs, 2
    /// versus the default 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Cell Item([MarshalAs(UnmanagedType.Struct)] ref object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Cell _Item([MarshalAs(UnmanagedType.Struct)] ref object Index);

    /// <summary>
    /// The new modifier hides IEnumerable.GetEnumerator so that this declaration, with DispId -4
    /// and the enumerator marshaler, is the one that gets bound, including for foreach.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
}

[TypeLibType((short) 4096)]
[Guid("752F535F-B7BC-11D0-9DF4-008048AADD4E")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IColumn
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(30)]
    void ShowPopup();
}

[TypeLibType((short) 4096)]
[DefaultMember("_Item")]
[Guid("752F535C-B7BC-11D0-9DF4-008048AADD4E")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IColumns : IEnumerable
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void Clear();

    /// <summary>
    /// The parameter order Index, Key, Caption, Width must match the type library, because
    /// positional arguments are packed in this order.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Column Add(
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Index,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Key,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Caption,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Width);

    /// <summary>
    /// Removal and lookup use the same VARIANT Index parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Remove([MarshalAs(UnmanagedType.Struct)] ref object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(5)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Column Item([MarshalAs(UnmanagedType.Struct)] ref object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Column _Item([MarshalAs(UnmanagedType.Struct)] ref object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
}

[TypeLibType((short) 4096)]
[Guid("840E49C5-75A0-4441-B83E-6BD94525A00D")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IComboBoxControl
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    void Clear();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Item(int Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(5)]
    void Remove(int Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(6)]
    void Add([MarshalAs(UnmanagedType.BStr)] string Text);
}

[TypeLibType((short) 4096)]
[DefaultMember("_Item")]
[Guid("6B04C560-BCAE-11D0-9E05-008048AADD4E")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IItems : IEnumerable
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void Clear();

    /// <summary>
    /// Text comes first and Index second here, the reverse of IColumns.Add, so positional calls
    /// must follow each interface's own order.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Item Add(
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Text,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Index,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Bitmap);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Remove([MarshalAs(UnmanagedType.Struct)] ref object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(5)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Item Item([MarshalAs(UnmanagedType.Struct)] ref object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Item _Item([MarshalAs(UnmanagedType.Struct)] ref object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    /// <summary>
    /// AddEx sits at DispId 6 and inserts Param between Text and Index; otherwise its arguments
    /// match Add.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Item AddEx(
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Text,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Param,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Index,
      [Optional] [MarshalAs(UnmanagedType.Struct)] ref object Bitmap);
}

[Guid("B1C57583-1F6F-11D1-92EA-008048AADD4E")]
[DefaultMember("_Item")]
[TypeLibType((short) 4096)]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPopupColumns : IEnumerable
{
    /// <summary>
    /// Unlike the other collections, these parameters are VARIANTs passed by value, so callers can
    /// pass literals directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PopupColumn Add([MarshalAs(UnmanagedType.Struct)] object DataField);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    void Clear();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Remove([MarshalAs(UnmanagedType.Struct)] object Index);

    /// <summary>
    /// Item and _Item share the VARIANT Index and differ only in DispId, 5 versus the default 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(5)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PopupColumn Item([MarshalAs(UnmanagedType.Struct)] object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PopupColumn _Item([MarshalAs(UnmanagedType.Struct)] object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
}

[TypeLibType((short) 4096)]
[DefaultMember("_Item")]
[Guid("B07FF800-C087-11D0-9E09-008048AADD4E")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISelectedItems : IEnumerable
{
    /// <summary>
    /// DispIds are per interface: Item here is 9 and Clear is 10, while IItems uses 5 and 2 for the
    /// same names.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(9)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Item Item([MarshalAs(UnmanagedType.Struct)] object Index);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Item _Item([MarshalAs(UnmanagedType.Struct)] object Index);

    /// <summary>
    /// No Add or Remove is declared here; the only change this interface offers is Clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(10)]
    void Clear();

    /// <summary>
    /// As in the other collections, new rebinds enumeration to DispId -4 through the enumerator
    /// marshaler.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
}
