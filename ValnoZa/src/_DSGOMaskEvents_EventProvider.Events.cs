namespace ValnoZa
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _DSGOMaskEvents_Event, each handed to the add_ and remove_ methods of the
    /// other part of this class.
    /// </summary>
    internal sealed partial class _DSGOMaskEvents_EventProvider
    {
        event _DSGOMaskEvents_KeyPressEventHandler _DSGOMaskEvents_Event.KeyPress
        {
            add { add_KeyPress(value); }
            remove { remove_KeyPress(value); }
        }

        event _DSGOMaskEvents_KeyDownEventHandler _DSGOMaskEvents_Event.KeyDown
        {
            add { add_KeyDown(value); }
            remove { remove_KeyDown(value); }
        }

        event _DSGOMaskEvents_KeyUpEventHandler _DSGOMaskEvents_Event.KeyUp
        {
            add { add_KeyUp(value); }
            remove { remove_KeyUp(value); }
        }

        event _DSGOMaskEvents_ClickEventHandler _DSGOMaskEvents_Event.Click
        {
            add { add_Click(value); }
            remove { remove_Click(value); }
        }

        event _DSGOMaskEvents_ChangeEventHandler _DSGOMaskEvents_Event.Change
        {
            add { add_Change(value); }
            remove { remove_Change(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink still listed and releases the connection point,
        /// as the last remove does.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (_DSGOMaskEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
