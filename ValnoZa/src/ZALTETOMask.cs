namespace ValnoZa
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the control: its dispatch interface and its events, with the Guid of
    /// _DSGOMask, as the control's type library names them together.
    /// </summary>
    [ComImport, Guid("7f8693e2-b641-11d0-8ae2-008048ab0b3a"), CoClass(typeof(ZALTETOMaskClass))]
    public interface ZALTETOMask : _DSGOMask, _DSGOMaskEvents_Event
    {
    }
}
