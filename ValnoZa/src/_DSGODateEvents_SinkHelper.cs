/*
 * Receives the date control's COM events and forwards each one to the managed delegate stored for
 * it. Each forwarding method checks its own field, so a sink can carry any mix of subscribed
 * events. The public fields and the cookie are set from outside the class after construction.
 */
namespace ValnoZa
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden hides the sink from type-library browsers. ClassInterfaceType.None lets COM see only
    /// the event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSGODateEvents_SinkHelper : _DSGODateEvents
    {
        /// <summary>
        /// One delegate per event. A null field means no managed handler for that event.
        /// </summary>
        public _DSGODateEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _DSGODateEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _DSGODateEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _DSGODateEvents_ClickEventHandler m_ClickDelegate;
        public _DSGODateEvents_ChangeEventHandler m_ChangeDelegate;
        /// <summary>
        /// Only the constructor writes this cookie here, setting it to 0. Any other value must be
        /// set by outside code.
        /// </summary>
        public int m_dwCookie;

        internal _DSGODateEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_KeyPressDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_ClickDelegate = null;
            this.m_ChangeDelegate = null;
        }

        /// <summary>
        /// With no delegate set, the event is dropped silently instead of throwing a
        /// NullReferenceException.
        /// </summary>
        public void Change()
        {
            if (this.m_ChangeDelegate != null)
            {
                this.m_ChangeDelegate();
            }
        }

        public void Click()
        {
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
            }
        }

        public void KeyDown(short keyCode, short shift)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(keyCode, shift);
            }
        }

        /// <summary>
        /// Because keyAscii is passed by ref, a handler can overwrite it, and the new value flows
        /// back to the COM caller.
        /// </summary>
        public void KeyPress(ref short keyAscii)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(ref keyAscii);
            }
        }

        public void KeyUp(short keyCode, short shift)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(keyCode, shift);
            }
        }
    }
}
