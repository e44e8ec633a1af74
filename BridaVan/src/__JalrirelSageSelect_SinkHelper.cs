using System;
using System.Runtime.InteropServices;

namespace BridaVan
{
    /// <summary>
    /// The sink that __JalrirelSageSelect_EventProvider advises for each handler: it forwards the
    /// select control's events to the one delegate set on it. COM sees only the event interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __JalrirelSageSelect_SinkHelper : BridaVan.__JalrirelSageSelect
    {
        public BridaVan.__JalrirelSageSelect_ClickEventHandler m_ClickDelegate;
        public BridaVan.__JalrirelSageSelect_RecSelectedEventHandler m_RecSelectedDelegate;
        /// <summary>
        /// Cookie from advising on the control's connection point; needed to unadvise.
        /// </summary>
        public int m_dwCookie;

        public void Click()
        {
            if (m_ClickDelegate != null)
                m_ClickDelegate();
        }

        public void RecSelected(ref short RecNo, ref string RecRef)
        {
            // By reference, so a handler's change goes back to the control.
            if (m_RecSelectedDelegate != null)
                m_RecSelectedDelegate(ref RecNo, ref RecRef);
        }

        internal __JalrirelSageSelect_SinkHelper()
        {
        }
    }
}
