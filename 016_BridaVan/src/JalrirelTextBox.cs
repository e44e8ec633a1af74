namespace BridaVan {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Hidden dual default interface of the text box. Its DispIds must match the ones the class
    /// declares.
    /// </summary>
    [ComImport(), Guid("7FEC5BC5-24D6-47E0-8BCF-86D85707A757"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _JalrirelTextBox {
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OLEDrag();
    }

    /// <summary>
    /// The class takes its events from __JalrirelTextBox through ComSourceInterfaces. The string
    /// there ends in a double null.
    /// </summary>
    [ComImport(), Guid("B259D3D3-FEE7-4192-8D2C-A8A4DF572422"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FControl), ComSourceInterfaces("BridaVan.__JalrirelTextBox\0\0")]
    public class JalrirelTextBoxClass : _JalrirelTextBox, JalrirelTextBox, __JalrirelTextBox_Event {
        
        /// <summary>
        /// The class re-declares the interface methods with the same DispIds so calls on the class
        /// reach the same COM members.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OLEDrag();
    }
}
