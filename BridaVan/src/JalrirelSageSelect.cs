namespace BridaVan {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the select control: its default interface and its events, with the
    /// Guid of _JalrirelSageSelect.
    /// </summary>
    [ComImport(), Guid("131348C9-6D81-423E-985E-FC8AC35E6132"), CoClass(typeof(JalrirelSageSelectClass))]
    public interface JalrirelSageSelect : _JalrirelSageSelect, __JalrirelSageSelect_Event {
    }

    /// <summary>
    /// The .NET events of __JalrirelSageSelect; subscribing on a live control goes through
    /// __JalrirelSageSelect_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(__JalrirelSageSelect), typeof(__JalrirelSageSelect_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __JalrirelSageSelect_Event {
        event __JalrirelSageSelect_ClickEventHandler Click;
        event __JalrirelSageSelect_RecSelectedEventHandler RecSelected;
    }
}
