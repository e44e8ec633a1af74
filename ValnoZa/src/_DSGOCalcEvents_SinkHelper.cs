/*
 * Receives five event calls through the _DSGOCalcEvents interface and passes each to the public
 * delegate field of the same event, doing nothing when that field is null. Each method reads its
 * field at call time, so a delegate assigned or cleared later takes effect on the next event.
 */
namespace ValnoZa {
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden keeps the type out of type library browsers, and ClassInterfaceType.None exposes
    /// only the implemented event interface to COM.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSGOCalcEvents_SinkHelper : ValnoZa._DSGOCalcEvents {
        public _DSGOCalcEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _DSGOCalcEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _DSGOCalcEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _DSGOCalcEvents_ClickEventHandler m_ClickDelegate;
        public _DSGOCalcEvents_ChangeEventHandler m_ChangeDelegate;
        /// <summary>
        /// The constructor sets this to zero, and no member of this class reads it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Because a is passed by ref, a handler can change the key value and the caller sees that
        /// change; with no handler, a comes back unchanged.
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

        internal _DSGOCalcEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_KeyPressDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_ClickDelegate = null;
            this.m_ChangeDelegate = null;
        }
    }
}
