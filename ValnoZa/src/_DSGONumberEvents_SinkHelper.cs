/*
 * Relays _DSGONumberEvents calls to whatever delegates are stored in its public fields, one field
 * per event, and drops a call when its field is null. No locking is used, and the fields are
 * public, so any holder of the sink can replace a handler between events.
 */
namespace ValnoZa {
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSGONumberEvents_SinkHelper : ValnoZa._DSGONumberEvents {
        /// <summary>
        /// If this delegate is multicast, every handler in its list runs, and each one sees the key
        /// value as left by the one before it through the ref parameter.
        /// </summary>
        public _DSGONumberEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _DSGONumberEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _DSGONumberEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _DSGONumberEvents_ClickEventHandler m_ClickDelegate;
        public _DSGONumberEvents_ChangeEventHandler m_ChangeDelegate;
        /// <summary>
        /// This stays at zero within this class, because nothing here assigns it again.
        /// </summary>
        public int m_dwCookie;

        public void KeyPress(ref short a) {
            if ((this.m_KeyPressDelegate != null)) {
                this.m_KeyPressDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// The two short arguments are passed on unchanged, and the order of a and b is kept as
        /// received.
        /// </summary>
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

        internal _DSGONumberEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_KeyPressDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_ClickDelegate = null;
            this.m_ChangeDelegate = null;
        }
    }
}
