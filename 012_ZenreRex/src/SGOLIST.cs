namespace ZenreRex {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Collections;
    
    
    /// <summary>
    /// ComImport with ClassInterfaceType.None means every member is forwarded to the registered
    /// object with this Guid. Creating an instance fails unless that class is registered.
    /// </summary>
    [Guid("B1C57585-1F6F-11D1-92EA-008048AADD4E")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("_Item")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class PopupColumnsClass : IPopupColumns, PopupColumns, IEnumerable {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PopupColumn Add([MarshalAs(UnmanagedType.Struct)] object DataField);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Clear();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PopupColumn Item([MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId 0 makes this the default member, matching DefaultMember above. Item and _Item
        /// reach the same lookup by different ids, so keep both ids unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PopupColumn _Item([MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId -4 is the standard enumeration member. The custom marshaler wraps the returned
        /// enumerator so foreach works over the collection. The assembly name in MarshalType must
        /// resolve on the machine, or enumeration fails when first used.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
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
        /// Every parameter is an optional ref object, so callers must pass variables, not literals.
        /// Omitted arguments need Type.Missing rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item Add([Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Text, [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Index, [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Bitmap);
        
        /// <summary>
        /// Index is passed by ref here, but by value in PopupColumnsClass.Remove. Each signature
        /// has to match what its own interface declares.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] ref object Index);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item Item([MarshalAs(UnmanagedType.Struct)] ref object Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item _Item([MarshalAs(UnmanagedType.Struct)] ref object Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// AddEx takes the same arguments as Add plus Param, in second position. Arguments are
        /// matched by order, so inserting or reordering parameters shifts every value after Param.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item AddEx([Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Text, [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Param, [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Index, [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Bitmap);
    }
    
    [Guid("E191D086-6632-11D1-936C-008048AADD4E")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IVBDataObject {
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Format is a 16-bit clipboard format number. GetData returns a variant whose runtime type
        /// depends on that format, so callers must check the type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetData(short Format);
        
        /// <summary>
        /// Callers can check here whether a format is present before calling GetData.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetFormat(short Format);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SetData([MarshalAs(UnmanagedType.Struct)] object Data, short Format);
    }
    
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
    
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("34CE6F45-67CA-11D1-936E-008048AADD4E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class VBDataObjectFilesClass : IVBDataObjectFiles, VBDataObjectFiles {
        
        /// <summary>
        /// SpecialName marks this as the getter of the default indexed property, DispId 0. Index is
        /// a short, so a file position above 32767 cannot be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get__Item(short Index);
    }
    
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
    /// The ComSourceInterfaces string names the event interface, ending in two null characters as
    /// the attribute's list format requires. This is what lets handlers attach through
    /// _DSGOGridEvents_Event. Renaming that interface without updating this string breaks event
    /// hookup at runtime, not at compile time.
    /// </summary>
    [Guid("1813C488-B658-11D0-9DF0-008048AADD4E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ZenreRex._DSGOGridEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class ZALTETOGridClass : _DSGOGrid, ZALTETOGrid, _DSGOGridEvents_Event {
        
        /// <summary>
        /// DispId -550 is the standard Refresh id and -552 the standard AboutBox id. Both must keep
        /// these values so the control answers them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-550)]
        public virtual extern void Refresh();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void OLEDrag();
        
        /// <summary>
        /// X and Y are doubles in the container's coordinates. The result is a Cell interface and
        /// may not be a live cell when the point is outside the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Cell HitTest(double X, double Y);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
    
    [Guid("752F5345-B7BC-11D0-9DF4-008048AADD4E")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface _DSGOGrid {
        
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
    }

    /// <summary>
    /// Events are wired the same way as for the grid, through the _DSGOListEvents name in this
    /// null-terminated string. The two strings must keep their own interface names.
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
        /// Start and Partial are optional, so omitting them leaves the defaults to the control. The
        /// int result is the control's own index for the match.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern int Find([MarshalAs(UnmanagedType.BStr)] string Text, [Optional()] [MarshalAs(UnmanagedType.Struct)] object Start, [Optional()] [MarshalAs(UnmanagedType.Struct)] object Partial);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void OLEDrag();
        
        /// <summary>
        /// The list's HitTest uses DispId 27, while the grid's uses 25. The ids belong to each
        /// control and are not shared.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item HitTest(double X, double Y);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
    
    [Guid("B07FF802-C087-11D0-9E09-008048AADD4E")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("_Item")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class SelectedItemsClass : ISelectedItems, SelectedItems, IEnumerable {
        
        /// <summary>
        /// The selected-items collection uses DispIds 9 and 10 for Item and Clear, unlike Items,
        /// which uses 5 and 2. Do not copy ids between collections.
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
        
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Each value is the number the control stores. Reordering members without explicit values, or
    /// changing them, changes the control's behaviour.
    /// </summary>
    public enum OLEDragMode {
        
        ccOLEDragNone = 0,
        
        ccOLEDragManual = 1,
        
        ccOLEDragAutomatic = 2,
    }
    
    public enum OLEDropMode {
        
        ccOLEDropNone = 0,
        
        ccOLEDropManual = 1,
    }
    
    public enum Sort {
        
        lstSortNone = 0,
        
        lstSortAscending = 1,
        
        lstSortDescending = 2,
    }
    
    public enum ListStyle {
        
        lstStyleList = 0,
        
        lstStyleReport = 1,
        
        lstStyleIcon = 2,
        
        lstStyleSmallIcon = 3,
    }
    
    public enum SelectStyle {
        
        lstSelSingle = 0,
        
        lstSelMulti = 1,
        
        lstSelMultiOrder = 2,
    }
    
    /// <summary>
    /// mpVB is 0 and mpDefault is 1, the reverse of declaration order. The control reads the
    /// number, so keep the values as written when reordering.
    /// </summary>
    public enum MousePointer {
        
        mpDefault = 1,
        
        mpVB = 0,
    }
    
    /// <summary>
    /// These values are single bits (32, 64, 128, 256, 1024), so styles can be OR-ed together. For
    /// example, popLocked | popUppercase is 96. The type has no Flags attribute, so ToString prints
    /// a number for combinations.
    /// </summary>
    public enum PopupStyles {
        
        popLocked = 32,
        
        popButtonInvisible = 1024,
        
        popUppercase = 64,
        
        popNumeric = 256,
        
        popAlpha = 128,
    }
    
    /// <summary>
    /// These are bits as well, but the numbers differ from PopupStyles. For example, 64 means
    /// uppercase there and an invisible button here, so values must not be cast between the two
    /// enums.
    /// </summary>
    public enum NumberStyles {
        
        numLocked = 32,
        
        numButtonInvisible = 64,
        
        numNegatives = 16,
    }
}
