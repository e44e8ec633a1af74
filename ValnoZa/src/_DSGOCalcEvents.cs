/*
 * Declares the outgoing event dispatch interface that the calculator control calls into. A sink
 * receives each event by DispId: the key and click events use stock OLE ids, and Change uses id 1.
 */
namespace ValnoZa
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("7f8693db-b641-11d0-8ae2-008048ab0b3a"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DSGOCalcEvents
    {
        /// <summary>
        /// KeyAscii is passed by reference, so any change a handler makes is returned to the
        /// control after the handler runs.
        /// </summary>
        [DispId(-603), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyPress(ref short KeyAscii);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-602)]
        void KeyDown(short KeyCode, short Shift);
        [DispId(-604), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyUp(short KeyCode, short Shift);
        [DispId(-600), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click();
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Change();
    }
}
