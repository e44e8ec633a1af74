/*
 * Bridges .NET event subscriptions to a COM connection point. The constructor stores the
 * container, and the first add of either event calls Init to look up the connection point. Each
 * add makes a new sink helper, advises it on that point, and stores the returned cookie and the
 * handler. Remove finds the first helper holding an equal handler and unadvises it by its cookie;
 * if that helper was the last, it releases the point and drops the list. Both events share one
 * list and one point, guarded by locking on this.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace BridaVan
{

    internal sealed partial class __JalrirelSageSelect_EventProvider : __JalrirelSageSelect_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor; Init asks it for the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per subscription; null before the first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet looked up or already released, which is what makes add call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // Interface id of the event interface, passed to FindConnectionPoint.
            System.Guid tempGuid = new System.Guid(new Byte[] { 0xbb, 0x7c, 0x3a, 0x5, 0x2d, 0xb1, 0x45, 0x46, 0x97, 0x82, 0xb6, 0xc0, 0xad, 0x80, 0x37, 0xf0 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tempConnectionPoint;
            // A new list is needed here because the last remove sets the old one to null.
            m_aEventSinkHelpers = new ArrayList();
        }

        public new event __JalrirelSageSelect_ClickEventHandler Click
        {
            add
            {
                // Both events lock the same object, since they share the list and the connection
                // point.
                lock (this)
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    __JalrirelSageSelect_SinkHelper tempSinkHelper = new __JalrirelSageSelect_SinkHelper();
                    int tempInt;
                    // Advise registers the helper as a sink and returns the cookie that Unadvise
                    // later needs.
                    m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
                    tempSinkHelper.m_dwCookie = tempInt;
                    // Only the Click delegate is set, so a RecSelected remove passes over this
                    // helper.
                    tempSinkHelper.m_ClickDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        var iCount = m_aEventSinkHelpers.Count;
                        // The count is taken before any removal; the loop always breaks right
                        // after RemoveAt, so shifted entries are never read.
                        for (int i = 0; (i < iCount); i = (i + 1))
                        {
                            __JalrirelSageSelect_SinkHelper tempSinkHelper = (__JalrirelSageSelect_SinkHelper)m_aEventSinkHelpers[i];
                            // Matches by Delegate.Equals and takes only the first match, so a
                            // handler added twice needs two removes.
                            if (( (( tempSinkHelper.m_ClickDelegate != null ) && ( ((System.Delegate)tempSinkHelper.m_ClickDelegate).Equals(value) )))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                // Counts the helpers before removal: with 3, one goes and 2
                                // remain, so the point stays; with 1, none remain and the point is
                                // released.
                                if ((iCount > 1))
                                {
                                    break;
                                }
                                // After release and nulling, the next add of either event runs
                                // Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }

        public new event __JalrirelSageSelect_RecSelectedEventHandler RecSelected
        {
            add
            {
                lock (this)
                {
                    if ((m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    __JalrirelSageSelect_SinkHelper tempSinkHelper = new __JalrirelSageSelect_SinkHelper();
                    int tempInt;
                    m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
                    tempSinkHelper.m_dwCookie = tempInt;
                    tempSinkHelper.m_RecSelectedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        var iCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < iCount); i = (i + 1))
                        {
                            __JalrirelSageSelect_SinkHelper tempSinkHelper = (__JalrirelSageSelect_SinkHelper)m_aEventSinkHelpers[i];
                            if (( (( tempSinkHelper.m_RecSelectedDelegate != null ) && ( ((System.Delegate)tempSinkHelper.m_RecSelectedDelegate).Equals(value) )))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((iCount > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }


        public __JalrirelSageSelect_EventProvider(object container) : base ()
        {
            // The cast throws InvalidCastException if the object is not a connection point
            // container.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
        public void Dispose()
        {
            Finalize();
            // Keeps the garbage collector from finalizing this object after Dispose has already
            // run Finalize.
            System.GC.SuppressFinalize(this);
        }
    }
}
