/*
 * Bridges .NET handlers for five events (KeyPress, KeyDown, KeyUp, Click, Change) to a COM
 * object's connection point. The constructor stores the object as an IConnectionPointContainer,
 * and the first add call runs Init, which looks up one connection point by a fixed interface ID
 * and creates the sink list. Every add creates a new _DSGODateEvents_SinkHelper holding that one
 * handler, advises it and keeps it with its cookie. Each remove finds the first sink holding an
 * equal delegate, unadvises it and, when it was the last sink, releases the connection point so
 * that the next add starts over. All add and remove calls lock on the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace ValnoZa
{
// This class supports the mechanics of binding a .NET event
// invocation list to any class implementing the native
// `connection point pattern`.
    // When needed by the event infrastructure,
    // the `<Event>_SinkHelper` class is automatically instantiated.

    internal sealed partial class _DSGODateEvents_EventProvider :
                                    _DSGODateEvents_Event, System.IDisposable
    {
        // Private Member(s)
        private IConnectionPointContainer m_ConnectionPointContainer = null;
        /// <summary>
        /// Holds one sink per successful add, for all five event kinds together. It stays null
        /// until Init runs and goes back to null when the last sink is removed, so a null list
        /// means nothing is advised.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null;
        /// <summary>
        /// Null means not connected: every add tests it to decide whether Init must run first, and
        /// it is reset to null together with the sink list after the last remove.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point matching the fixed events interface ID, then
        /// starts an empty sink list. If FindConnectionPoint throws, m_ConnectionPoint is never
        /// assigned and stays null, so the next add retries the lookup.
        /// </summary>
        private void Init()
        {
            IConnectionPoint aPoint = null;
            Guid eventsIid = new Guid("7F8693D7-B641-11D0-8AE2-008048AB0B3A");
            m_ConnectionPointContainer.FindConnectionPoint(
                    ref eventsIid,
                    out aPoint);
            m_ConnectionPoint = (IConnectionPoint) aPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Attaches a handler by giving it its own sink rather than combining it with earlier
        /// handlers, so adding the same delegate twice creates two advised sinks and needs two
        /// removes.
        /// </summary>
        public void add_KeyPress(
                _DSGODateEvents_KeyPressEventHandler h)
        {
            // Add and remove calls for all events share this lock, which guards the list and
            // connection point against concurrent changes.
            Monitor.Enter(this);
            try
            {
                // Only this line is conditional; the indented lines below run on every call. They
                // rely on Init having set both fields.
                if (m_ConnectionPoint == null)
                    Init();
                    _DSGODateEvents_SinkHelper aSink = new _DSGODateEvents_SinkHelper();
                    int aCookie = 0; 
                    // Advise runs before the sink is stored. If it throws, the finally releases
                    // the lock and the sink never enters the list, so no cookie is kept for it.
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    // The cookie is the only key Unadvise accepts later, so it must be kept with
                    // the sink.
                    aSink.m_dwCookie = aCookie;
                    aSink.m_KeyPressDelegate = h;
                    m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches at most one sink per call: the first whose KeyPress delegate equals h. With no
        /// match, or before any add, nothing changes.
        /// </summary>
        public void remove_KeyPress(
                _DSGODateEvents_KeyPressEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                // Null here means no handlers are attached, so there is nothing to unadvise.
                if (m_aEventSinkHelpers != null )
                {
                    int count = m_aEventSinkHelpers.Count;
                    // The count is read once, which is sound only because the loop breaks right
                    // after RemoveAt and never reads past the shifted entries.
                    for (int i = 0; i < count; i++)
                    {
                        _DSGODateEvents_SinkHelper s = (_DSGODateEvents_SinkHelper)
                                                m_aEventSinkHelpers[i];
                        // Sinks created for other events have a null KeyPress delegate, so this
                        // null test skips them before Equals is called.
                        if (s.m_KeyPressDelegate != null &&
                            s.m_KeyPressDelegate.Equals(h) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(s.m_dwCookie);
                            
                            // Because count was read before RemoveAt, it equals 1 only when the
                            // removed sink was the last one of any event kind. With two sinks,
                            // removing one gives count 2: the point stays. Removing the survivor
                            // gives count 1: the point is released and both fields are nulled, so
                            // the next add runs Init again.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_KeyPress, storing h in the sink's KeyDown delegate field.
        /// </summary>
        public void add_KeyDown(
                _DSGODateEvents_KeyDownEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                    _DSGODateEvents_SinkHelper aSink = new _DSGODateEvents_SinkHelper();
                    int aCookie = 0; 
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_KeyDownDelegate = h;
                    m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_KeyPress, matching on the KeyDown delegate field.
        /// </summary>
        public void remove_KeyDown(
                _DSGODateEvents_KeyDownEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null )
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSGODateEvents_SinkHelper s = (_DSGODateEvents_SinkHelper)
                                                m_aEventSinkHelpers[i];
                        if (s.m_KeyDownDelegate != null &&
                            s.m_KeyDownDelegate.Equals(h) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(s.m_dwCookie);
                            
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_KeyPress, storing h in the KeyUp delegate field.
        /// </summary>
        public void add_KeyUp(
                _DSGODateEvents_KeyUpEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                    _DSGODateEvents_SinkHelper aSink = new _DSGODateEvents_SinkHelper();
                    int aCookie = 0; 
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_KeyUpDelegate = h;
                    m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_KeyPress, matching on the KeyUp delegate field.
        /// </summary>
        public void remove_KeyUp(
                _DSGODateEvents_KeyUpEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null )
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSGODateEvents_SinkHelper s = (_DSGODateEvents_SinkHelper)
                                                m_aEventSinkHelpers[i];
                        if (s.m_KeyUpDelegate != null &&
                            s.m_KeyUpDelegate.Equals(h) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(s.m_dwCookie);
                            
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_KeyPress, storing h in the Click delegate field.
        /// </summary>
        public void add_Click(
                _DSGODateEvents_ClickEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                    _DSGODateEvents_SinkHelper aSink = new _DSGODateEvents_SinkHelper();
                    int aCookie = 0; 
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_ClickDelegate = h;
                    m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_KeyPress, matching on the Click delegate field.
        /// </summary>
        public void remove_Click(
                _DSGODateEvents_ClickEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null )
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSGODateEvents_SinkHelper s = (_DSGODateEvents_SinkHelper)
                                                m_aEventSinkHelpers[i];
                        if (s.m_ClickDelegate != null &&
                            s.m_ClickDelegate.Equals(h) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(s.m_dwCookie);
                            
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_KeyPress, storing h in the Change delegate field.
        /// </summary>
        public void add_Change(
                _DSGODateEvents_ChangeEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                    _DSGODateEvents_SinkHelper aSink = new _DSGODateEvents_SinkHelper();
                    int aCookie = 0; 
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_ChangeDelegate = h;
                    m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_KeyPress, matching on the Change delegate field.
        /// </summary>
        public void remove_Change(
                _DSGODateEvents_ChangeEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null )
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSGODateEvents_SinkHelper s = (_DSGODateEvents_SinkHelper)
                                                m_aEventSinkHelpers[i];
                        if (s.m_ChangeDelegate != null &&
                            s.m_ChangeDelegate.Equals(h) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(s.m_dwCookie);
                            
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; no connection point is looked up until the first add. The
        /// cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _DSGODateEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)
                                        container;
        }

        /// <summary>
        /// Only suppresses finalization. Advised sinks and the connection point are left as they
        /// are and are detached only through the remove methods.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
