namespace ValnoZa
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the control: its dispatch interface and its events, with the Guid of
    /// _DSGONumber, as the control's type library names them together.
    /// </summary>
    [ComImport, Guid("7f8693de-b641-11d0-8ae2-008048ab0b3a"), CoClass(typeof(ZALTETONumberClass))]
    public interface ZALTETONumber : _DSGONumber, _DSGONumberEvents_Event
    {
    }
}
