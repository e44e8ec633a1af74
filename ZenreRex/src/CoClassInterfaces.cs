using System.Runtime.InteropServices;

namespace ZenreRex;

// Coclass interfaces: each carries the Guid of the interface it extends and names its coclass, as
// the control's type library pairs them.

[ComImport]
[Guid("BA4E12C4-BD46-11D0-9E06-008048AADD4E")]
[CoClass(typeof(CellClass))]
public interface Cell : ICell
{
}

[ComImport]
[Guid("BA4E12C1-BD46-11D0-9E06-008048AADD4E")]
[CoClass(typeof(CellsClass))]
public interface Cells : ICells
{
}

[ComImport]
[Guid("752F535F-B7BC-11D0-9DF4-008048AADD4E")]
[CoClass(typeof(ColumnClass))]
public interface Column : IColumn
{
}

[ComImport]
[Guid("752F535C-B7BC-11D0-9DF4-008048AADD4E")]
[CoClass(typeof(ColumnsClass))]
public interface Columns : IColumns
{
}

[ComImport]
[Guid("840E49C5-75A0-4441-B83E-6BD94525A00D")]
[CoClass(typeof(ComboBoxControlClass))]
public interface ComboBoxControl : IComboBoxControl
{
}

[ComImport]
[Guid("6B04C560-BCAE-11D0-9E05-008048AADD4E")]
[CoClass(typeof(ItemsClass))]
public interface Items : IItems
{
}

[ComImport]
[Guid("B1C57583-1F6F-11D1-92EA-008048AADD4E")]
[CoClass(typeof(PopupColumnsClass))]
public interface PopupColumns : IPopupColumns
{
}

[ComImport]
[Guid("B07FF800-C087-11D0-9E09-008048AADD4E")]
[CoClass(typeof(SelectedItemsClass))]
public interface SelectedItems : ISelectedItems
{
}

[ComImport]
[Guid("E191D086-6632-11D1-936C-008048AADD4E")]
[CoClass(typeof(VBDataObjectClass))]
public interface VBDataObject : IVBDataObject
{
}

[ComImport]
[Guid("34CE6F43-67CA-11D1-936E-008048AADD4E")]
[CoClass(typeof(VBDataObjectFilesClass))]
public interface VBDataObjectFiles : IVBDataObjectFiles
{
}

[ComImport]
[Guid("752F5345-B7BC-11D0-9DF4-008048AADD4E")]
[CoClass(typeof(ZALTETOGridClass))]
public interface ZALTETOGrid : _DSGOGrid, _DSGOGridEvents_Event
{
}

[ComImport]
[Guid("752F5342-B7BC-11D0-9DF4-008048AADD4E")]
[CoClass(typeof(ZALTETOListClass))]
public interface ZALTETOList : _DSGOList, _DSGOListEvents_Event
{
}

/// <summary>
/// An item of the list or grid, and a column of a popup cell. No file here calls a member of
/// either and the tree holds neither their type library entry nor a coclass, so they are empty
/// dispatch interfaces whose Guids were made for this tree.
/// </summary>
[ComImport]
[Guid("16A89A24-2DCD-47DA-811F-D05509C41714")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface Item
{
}

[ComImport]
[Guid("29CB8C64-7BDE-4008-960F-01CA49C731DB")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface PopupColumn
{
}
