namespace BridaVan {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of __JalrirelNumber_Event, each handed to the add_ and remove_ methods of the
    /// other part of this class, and the ReleaseConnection that Dispose calls.
    /// </summary>
    internal sealed partial class __JalrirelNumber_EventProvider {
        event __JalrirelNumber_ClickEventHandler __JalrirelNumber_Event.Click {
            add { add_Click(value); }
            remove { remove_Click(value); }
        }

        event __JalrirelNumber_KeyDownEventHandler __JalrirelNumber_Event.KeyDown {
            add { add_KeyDown(value); }
            remove { remove_KeyDown(value); }
        }

        event __JalrirelNumber_KeyPressEventHandler __JalrirelNumber_Event.KeyPress {
            add { add_KeyPress(value); }
            remove { remove_KeyPress(value); }
        }

        event __JalrirelNumber_KeyUpEventHandler __JalrirelNumber_Event.KeyUp {
            add { add_KeyUp(value); }
            remove { remove_KeyUp(value); }
        }

        event __JalrirelNumber_ChangeEventHandler __JalrirelNumber_Event.Change {
            add { add_Change(value); }
            remove { remove_Change(value); }
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point, as the last
        /// remove does.
        /// </summary>
        private void ReleaseConnection() {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    return;
                }
                foreach (__JalrirelNumber_SinkHelper sinkHelper in m_aEventSinkHelpers) {
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
