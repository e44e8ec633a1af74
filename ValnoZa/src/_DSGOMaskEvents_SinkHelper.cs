/*
 * Forwards each of the five _DSGOMaskEvents calls to its matching delegate field and silently
 * ignores the call when no delegate is set. Only code in this assembly can construct the sink,
 * which starts with every delegate null and the cookie at zero, so no event reaches a handler
 * until a field is assigned.
 */
namespace ValnoZa {
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSGOMaskEvents_SinkHelper : ValnoZa._DSGOMaskEvents {
        public _DSGOMaskEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _DSGOMaskEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _DSGOMaskEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _DSGOMaskEvents_ClickEventHandler m_ClickDelegate;
        public _DSGOMaskEvents_ChangeEventHandler m_ChangeDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The ref parameter lets the delegate rewrite the key value before control returns to
        /// whoever raised the event.
        /// </summary>
        public void KeyPress(ref short a) {
            if ((this.m_KeyPressDelegate != null)) {
                this.m_KeyPressDelegate(ref a);
                return;
            }
        }

        public void KeyDown(short a, short b) {
            if ((this.m_KeyDownDelegate != null)) {
                this.m_KeyDownDelegate(a, b);
                return;
            }
        }

        public void KeyUp(short a, short b) {
            if ((this.m_KeyUpDelegate != null)) {
                this.m_KeyUpDelegate(a, b);
                return;
            }
        }

        public void Click() {
            if ((this.m_ClickDelegate != null)) {
                this.m_ClickDelegate();
                return;
            }
        }

        public void Change() {
            if ((this.m_ChangeDelegate != null)) {
                this.m_ChangeDelegate();
                return;
            }
        }

        /// <summary>
        /// Setting every delegate to null matches the field defaults, so a fresh sink swallows all
        /// five events.
        /// </summary>
        internal _DSGOMaskEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_KeyPressDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_ClickDelegate = null;
            this.m_ChangeDelegate = null;
        }
    }
}
