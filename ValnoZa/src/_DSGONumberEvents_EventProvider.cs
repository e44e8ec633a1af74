/*
 * Connects .NET handlers for KeyPress, KeyDown, KeyUp, Click and Change to a COM object's
 * connection point for its number events. The constructor casts the given object to
 * IConnectionPointContainer, and Init runs lazily on the first add to fetch one connection point
 * by a fixed interface ID and create the sink list. Each add advises a fresh
 * _DSGONumberEvents_SinkHelper that carries one handler and its cookie. Each remove unadvises the
 * first sink whose matching delegate equals the argument and releases the connection point once no
 * sink remains. Every add and remove runs under a lock on the provider.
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

    internal sealed partial class _DSGONumberEvents_EventProvider :
                                    _DSGONumberEvents_Event, System.IDisposable
    {
        // Private Member(s)
        private IConnectionPointContainer m_ConnectionPointContainer = null;
        /// <summary>
        /// One entry per advised sink, shared by all five event kinds. It is null before the first
        /// add and again after the last remove, and remove treats null as having nothing attached.
        /// </summary>
        private ArrayList m_aEventSinkHelpers = null;
        /// <summary>
        /// Doubles as the connected flag: adds call Init while it is null, and it is cleared
        /// alongside the sink list when the final sink goes.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the events interface ID, then creates the empty sink
        /// list. An exception from FindConnectionPoint leaves m_ConnectionPoint null, so a later
        /// add tries the lookup again.
        /// </summary>
        private void Init()
        {
            IConnectionPoint aPoint = null;
            Guid eventsIid = new Guid("7F8693DF-B641-11D0-8AE2-008048AB0B3A");
            m_ConnectionPointContainer.FindConnectionPoint(
                    ref eventsIid,
                    out aPoint);
            m_ConnectionPoint = (IConnectionPoint) aPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call advises a separate sink for h, even if h is already attached, so every add
        /// needs its own matching remove.
        /// </summary>
        public void add_KeyPress(
                _DSGONumberEvents_KeyPressEventHandler h)
        {
            // This one lock serializes every add and remove, keeping the sink list and connection
            // point consistent with each other.
            Monitor.Enter(this);
            try
            {
                // Only Init depends on this test; the more deeply indented statements after it run
                // unconditionally.
                if (m_ConnectionPoint == null)
                    Init();
                    _DSGONumberEvents_SinkHelper aSink = new _DSGONumberEvents_SinkHelper();
                    int aCookie = 0; 
                    // The sink is added to the list only after Advise returns. An exception here
                    // skips the Add, and the finally still exits the lock.
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    // Unadvise later needs exactly this cookie, so the sink carries it.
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
        /// Removes no more than one sink per call, the first whose KeyPress delegate equals h. If
        /// nothing matches, or no handler was ever added, the call does nothing.
        /// </summary>
        public void remove_KeyPress(
                _DSGONumberEvents_KeyPressEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means no sinks are advised.
                if (m_aEventSinkHelpers != null )
                {
                    int count = m_aEventSinkHelpers.Count;
                    // The count is captured once, but the loop exits right after RemoveAt, so the
                    // shifted indexes are never read.
                    for (int i = 0; i < count; i++)
                    {
                        _DSGONumberEvents_SinkHelper s = (_DSGONumberEvents_SinkHelper)
                                                m_aEventSinkHelpers[i];
                        // Sinks advised for other events leave this field null, so they are
                        // filtered out here.
                        if (s.m_KeyPressDelegate != null &&
                            s.m_KeyPressDelegate.Equals(h) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(s.m_dwCookie);
                            
                            // count was taken before RemoveAt, so 1 means the list held only this
                            // sink. For example, with three sinks the connection point is kept
                            // after each of the first two removals; the third sees count 1,
                            // releases the COM reference and nulls both fields, and a later add
                            // re-runs Init.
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
        /// Mirrors add_KeyPress, filling the sink's KeyDown delegate field.
        /// </summary>
        public void add_KeyDown(
                _DSGONumberEvents_KeyDownEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                    _DSGONumberEvents_SinkHelper aSink = new _DSGONumberEvents_SinkHelper();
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
        /// Mirrors remove_KeyPress, comparing the KeyDown delegate field.
        /// </summary>
        public void remove_KeyDown(
                _DSGONumberEvents_KeyDownEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null )
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSGONumberEvents_SinkHelper s = (_DSGONumberEvents_SinkHelper)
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
        /// Mirrors add_KeyPress, filling the KeyUp delegate field.
        /// </summary>
        public void add_KeyUp(
                _DSGONumberEvents_KeyUpEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                    _DSGONumberEvents_SinkHelper aSink = new _DSGONumberEvents_SinkHelper();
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
        /// Mirrors remove_KeyPress, comparing the KeyUp delegate field.
        /// </summary>
        public void remove_KeyUp(
                _DSGONumberEvents_KeyUpEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null )
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSGONumberEvents_SinkHelper s = (_DSGONumberEvents_SinkHelper)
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
        /// Mirrors add_KeyPress, filling the Click delegate field.
        /// </summary>
        public void add_Click(
                _DSGONumberEvents_ClickEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                    _DSGONumberEvents_SinkHelper aSink = new _DSGONumberEvents_SinkHelper();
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
        /// Mirrors remove_KeyPress, comparing the Click delegate field.
        /// </summary>
        public void remove_Click(
                _DSGONumberEvents_ClickEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null )
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSGONumberEvents_SinkHelper s = (_DSGONumberEvents_SinkHelper)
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
        /// Mirrors add_KeyPress, filling the Change delegate field.
        /// </summary>
        public void add_Change(
                _DSGONumberEvents_ChangeEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                    _DSGONumberEvents_SinkHelper aSink = new _DSGONumberEvents_SinkHelper();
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
        /// Mirrors remove_KeyPress, comparing the Change delegate field.
        /// </summary>
        public void remove_Change(
                _DSGONumberEvents_ChangeEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null )
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSGONumberEvents_SinkHelper s = (_DSGONumberEvents_SinkHelper)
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
        /// Stores the container and nothing else, so connecting is deferred to the first add. An
        /// object that does not implement IConnectionPointContainer makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public _DSGONumberEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)
                                        container;
        }

        /// <summary>
        /// Does nothing beyond suppressing finalization. Sinks stay advised and the connection
        /// point stays held until the remove methods detach them.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
