/*
 * Forwards each callback from the COM control to the delegate held in the matching public field,
 * and drops it silently when that field is null. A new helper has every delegate null and a cookie
 * of 0, so handlers must be assigned before events arrive or they are lost.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace BridaVan
{
    /// <summary>
    /// Event sink that the COM control calls back through the __JalrirelNumber interface.
    /// ClassInterfaceType.None exposes only that interface to COM, so callbacks resolve to these
    /// methods.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __JalrirelNumber_SinkHelper : __JalrirelNumber
    {
        public __JalrirelNumber_ClickEventHandler m_ClickDelegate;

        public __JalrirelNumber_KeyDownEventHandler m_KeyDownDelegate;

        public __JalrirelNumber_KeyPressEventHandler m_KeyPressDelegate;

        public __JalrirelNumber_KeyUpEventHandler m_KeyUpDelegate;

        public __JalrirelNumber_ChangeEventHandler m_ChangeDelegate;

        /// <summary>
        /// Starts at 0; no member of this class reads or changes it afterward.
        /// </summary>
        public int m_dwCookie;

        public void Click()
        {
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
            }
        }

        /// <summary>
        /// Both shorts pass by reference, so values the delegate writes into them flow back to the
        /// COM caller.
        /// </summary>
        public void KeyDown(ref short a, ref short b)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(ref a, ref b);
            }
        }

        /// <summary>
        /// The same by-reference write-back applies to this single short.
        /// </summary>
        public void KeyPress(ref short a)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(ref a);
            }
        }

        public void KeyUp(ref short a, ref short b)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(ref a, ref b);
            }
        }

        public void Change()
        {
            if (this.m_ChangeDelegate != null)
            {
                this.m_ChangeDelegate();
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink.
        /// </summary>
        internal __JalrirelNumber_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ClickDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_ChangeDelegate = null;
        }
    }
}
