namespace BridaVan {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Finalize that Dispose of the other part of this class calls.
    /// </summary>
    internal sealed partial class __JalrirelSageSelect_EventProvider {
        /// <summary>
        /// Unadvises every sink still listed and releases the connection point, as the last
        /// remove does.
        /// </summary>
        private void Finalize() {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    return;
                }
                foreach (__JalrirelSageSelect_SinkHelper sinkHelper in m_aEventSinkHelpers) {
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
