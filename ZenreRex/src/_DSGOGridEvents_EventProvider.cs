/*
 * Connects .NET delegates to a COM object's outgoing grid events through the COM connection point
 * protocol. The constructor only stores the source as an IConnectionPointContainer. The first add_
 * call runs Init, which looks up one connection point and creates the sink list. Each add_ method
 * Advises a new _DSGOGridEvents_SinkHelper that carries one delegate and its cookie. Each remove_
 * method Unadvises and drops the first sink whose field for that event equals the given delegate.
 * Removing the last sink releases the point and nulls both fields, so the next add_ starts over
 * through Init.
 */
namespace ZenreRex
{
    using System;
    
    
    /// <summary>
    ///Provides methods to Connect/Disconect event handlers on <see cref="T:ZenreRex._DSGOGridEvents_Event"/>
    ///</summary>
    internal sealed partial class _DSGOGridEvents_EventProvider : _DSGOGridEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Source object cast once in the constructor and assigned only there in this code. Init
        /// asks it for the connection point on the first subscription and again after each full
        /// teardown, so it has to stay usable for as long as handlers may be added.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Every live subscription for every event kind, one _DSGOGridEvents_SinkHelper per
        /// successful add_ call, kept in the order added. It is null before the first add_ and
        /// again after the last sink is removed, and the remove_ methods treat that null as nothing
        /// subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// The single connection point shared by all event kinds. A null value is what makes an
        /// add_ method run Init. It is set back to null only together with the sink list, right
        /// after the last sink is Unadvised and the point is released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        ///Initializes a new connection point
        ///</summary>
        private void Init()
        {
            // Callers run this under the instance lock and only while m_ConnectionPoint is null.
            // In this code that is also when m_aEventSinkHelpers is null, so creating a new list
            // here never discards advised sinks.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // The sixteen bytes form the GUID of the outgoing interface to subscribe to. The GUID
            // is a local variable because FindConnectionPoint takes the ID by ref.
            System.Guid CLSID_IConnectionPoint = new System.Guid(new byte[] {70, 83, 47, 117, 188, 183, 208, 17, 157, 244, 0, 128, 72, 170, 221, 78});
            // If the container has no point for that ID, the failing HRESULT surfaces as an
            // exception before the field assignment below. m_ConnectionPoint then stays null, the
            // caller's finally releases the lock, and the next add_ call tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref CLSID_IConnectionPoint, out tmpConnectionPoint);
            // Going through the temporary leaves the field untouched when the lookup throws, so a
            // failed lookup cannot leave a stale or partly set connection point.
            m_ConnectionPoint = tmpConnectionPoint;
            // The list is created here because the last remove_ sets it to null. Without this, the
            // Add at the end of an add_ method after a full teardown would throw
            // NullReferenceException.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///Add event handler onto KeyPress event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_KeyPress(_DSGOGridEvents_KeyPressEventHandler eventHandler)
        {
            // Locks on the instance for the whole subscribe. Concurrent add_ and remove_ calls for
            // any event kind therefore cannot interleave their reads and writes of the shared
            // connection point and sink list.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null point means no subscription has been made yet, the last one was removed,
                // or an earlier Init threw. In all three cases the point must be looked up before
                // Advise can be called.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Each subscription gets its own sink object and its own COM connection; one sink
                // is not shared between handlers. Two KeyPress handlers give two sinks, two
                // cookies and two list entries.
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the sink to the COM source, which calls into it when events fire,
                // and returns the cookie that names this connection. If Advise throws, the lines
                // below do not run, so the list holds only sinks that were advised.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie is stored on the sink because remove_KeyPress needs it for Unadvise.
                // List indexes shift on each removal and cannot stand in for it.
                eventSinkHelper.m_dwCookie = cookie;
                // This method sets only the KeyPress field. remove_KeyPress inspects only that
                // field, so a sink created here is found by no other remove_ method.
                eventSinkHelper.m_KeyPressDelegate = eventHandler;
                // Appended at the end. If the same handler is added twice, remove_KeyPress finds
                // and drops the earlier sink first.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                // Runs even when Init or Advise throws, so a failed subscribe never leaves the
                // instance locked.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from KeyPress event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_KeyPress(_DSGOGridEvents_KeyPressEventHandler eventHandler)
        {
            // Unsubscribes one KeyPress handler by scanning the shared sink list. It holds the
            // same instance lock as every add_ method, so the scan, RemoveAt and teardown all see
            // one consistent list.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null means nothing is subscribed, either before the first add_ or after the last
                // remove_, and the call returns without touching COM. Removing a handler that was
                // never added is likewise a silent no-op.
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    // Read once, before any removal, so it holds the pre-removal size that the
                    // teardown check below depends on.
                    int count = m_aEventSinkHelpers.Count;
                    // Guards the do-while, which would otherwise read element 0 of an empty list
                    // and throw ArgumentOutOfRangeException. An empty but non-null list exists
                    // when Init succeeded but the first Advise threw.
                    if ((0 < count))
                    {
                        do
                        {
                            // The cast holds because the add_ methods put only
                            // _DSGOGridEvents_SinkHelper objects into this untyped ArrayList.
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Sinks created by other add_ methods have no KeyPress delegate
                            // assigned, and the null check skips them. Delegate.Equals compares
                            // target and method, so a new delegate for the same instance method
                            // still matches. A null eventHandler never matches. Example: with
                            // sinks [KeyPress A, KeyDown B, KeyPress A], removing A stops at index
                            // 0 and leaves the third sink, so A still fires once.
                            if (((eventSinkHelper.m_KeyPressDelegate != null) 
                                        && (eventSinkHelper.m_KeyPressDelegate.Equals(eventHandler) == true)))
                            {
                                // The sink leaves the list before Unadvise runs. If Unadvise
                                // throws, the sink is already gone from the list and the finally
                                // still releases the lock.
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                // Unadvise with this sink's cookie ends only this sink's
                                // connection. Other sinks, including those for other events, stay
                                // advised on the same point.
                                m_ConnectionPoint.Unadvise(cookie);
                                // count is the size before RemoveAt, so count <= 1 means the list
                                // is now empty. Example: one sink left gives count 1; it is
                                // removed and the point is released. With count 2, one sink
                                // remains and the point is kept.
                                if ((count <= 1))
                                {
                                    // No sink remains advised, so this drops the runtime callable
                                    // wrapper's reference to the connection point.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // Nulling both fields returns the instance to its state right
                                    // after construction. The next add_ of any event then runs
                                    // Init and gets a new point and a new list.
                                    m_aEventSinkHelpers = null;
                                }

                                // Stops after the first match, so one call removes at most one
                                // subscription. It also keeps the loop from indexing a list that
                                // RemoveAt just shrank, or that was just set to null.
                                break;
                            }
                            // Reached only on a miss; after a match the break above ends the loop
                            // first.
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                // Releases the lock on every path: the early exits for a null or empty list, a
                // normal removal, and any exception thrown by Unadvise or ReleaseComObject.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto KeyDown event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_KeyDown(_DSGOGridEvents_KeyDownEventHandler eventHandler)
        {
            // Follows the same subscribe sequence as add_KeyPress and shares its lock, connection
            // point and sink list. Each KeyDown handler gets its own sink and cookie.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Setting the KeyDown field is what makes this sink findable by remove_KeyDown.
                // remove_KeyPress skips it because the sink's KeyPress field is not assigned here.
                eventSinkHelper.m_KeyDownDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from KeyDown event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_KeyDown(_DSGOGridEvents_KeyDownEventHandler eventHandler)
        {
            // Removes the first sink whose KeyDown delegate equals eventHandler. Sinks for other
            // events share the list and may sit at lower indexes; they are stepped over, not
            // removed.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            if (((eventSinkHelper.m_KeyDownDelegate != null) 
                                        && (eventSinkHelper.m_KeyDownDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                // Example: with one KeyPress and one KeyDown handler subscribed,
                                // removing the KeyDown one sees count 2 and keeps the connection
                                // point for the KeyPress sink. Removing the KeyPress one
                                // afterwards sees count 1 and releases the point.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto KeyUp event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_KeyUp(_DSGOGridEvents_KeyUpEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The first add_ of any kind takes this branch, and so does the first add_ after a
                // full teardown. Later calls reuse the existing connection point.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                // If this Advise throws after a successful Init, m_ConnectionPoint stays set and
                // the list stays empty. The next call skips Init and Advises again on the same
                // point.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_KeyUpDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from KeyUp event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_KeyUp(_DSGOGridEvents_KeyUpEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A remove_KeyUp before any add_ of any kind returns here without touching COM.
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            if (((eventSinkHelper.m_KeyUpDelegate != null) 
                                        && (eventSinkHelper.m_KeyUpDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                // Passes back the cookie that Advise returned for this sink in
                                // add_KeyUp, so the source ends exactly that connection.
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto ColumnSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_ColumnSelChange(_DSGOGridEvents_ColumnSelChangeEventHandler eventHandler)
        {
            // Serializes with every other add_ and remove_ method, because all of them read or
            // replace the same connection point and list.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The ColumnSelChange field is the only thing remove_ColumnSelChange checks when
                // it searches for this sink.
                eventSinkHelper.m_ColumnSelChangeDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from ColumnSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_ColumnSelChange(_DSGOGridEvents_ColumnSelChangeEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Matches on delegate equality, not reference identity, so
                            // unsubscribing with a new delegate built from the same method and
                            // target works.
                            if (((eventSinkHelper.m_ColumnSelChangeDelegate != null) 
                                        && (eventSinkHelper.m_ColumnSelChangeDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Leaving after one match means a handler added three times needs
                                // three remove_ColumnSelChange calls before it stops firing.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto ItemSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_ItemSelChange(_DSGOGridEvents_ItemSelChangeEventHandler eventHandler)
        {
            // Lazily connects on first use; constructing the provider alone does not contact the
            // connection point.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // A sink built here carries an ItemSelChange delegate and the cookie from its own
                // Advise call.
                eventSinkHelper.m_ItemSelChangeDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from ItemSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_ItemSelChange(_DSGOGridEvents_ItemSelChangeEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list after a full teardown makes this call a no-op until some add_ method
                // runs Init again.
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            if (((eventSinkHelper.m_ItemSelChangeDelegate != null) 
                                        && (eventSinkHelper.m_ItemSelChangeDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                // The connection point is released only when this removal emptied
                                // the whole list, even if ItemSelChange sinks remain zero while
                                // other event sinks remain.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto SelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_SelChange(_DSGOGridEvents_SelChangeEventHandler eventHandler)
        {
            // Entering the monitor before the null check keeps two threads from both seeing a null
            // point and both running Init.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_SelChangeDelegate = eventHandler;
                // Added only after Advise has returned the cookie, so every listed sink has a
                // cookie that Unadvise can use.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from SelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_SelChange(_DSGOGridEvents_SelChangeEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Examines only the SelChange field; a sink created by another add_
                            // method is passed over even if it holds an equal delegate.
                            if (((eventSinkHelper.m_SelChangeDelegate != null) 
                                        && (eventSinkHelper.m_SelChangeDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    // The released point is also set to null so no later call can
                                    // use the released wrapper; the next add_ triggers a new
                                    // lookup.
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto ValidateCell event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_ValidateCell(_DSGOGridEvents_ValidateCellEventHandler eventHandler)
        {
            // Every ValidateCell subscription costs one Advise on the shared point; it does not
            // reuse an existing ValidateCell sink.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Stores the handler on a new sink, so separate handlers stay separate connections
                // that can be removed one by one.
                eventSinkHelper.m_ValidateCellDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from ValidateCell event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_ValidateCell(_DSGOGridEvents_ValidateCellEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // A sink whose ValidateCell field was never set fails the null test
                            // before Equals runs.
                            if (((eventSinkHelper.m_ValidateCellDelegate != null) 
                                        && (eventSinkHelper.m_ValidateCellDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Exits at the first matching sink, so duplicates added later stay
                                // subscribed.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto DblClk event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_DblClk(_DSGOGridEvents_DblClkEventHandler eventHandler)
        {
            // Same lock-then-lazy-Init order as the other add_ methods; Init must run before
            // Advise because Advise needs a non-null point.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the DblClk field is assigned; the sink's cookie was set just above.
                eventSinkHelper.m_DblClkDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from DblClk event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_DblClk(_DSGOGridEvents_DblClkEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Example: sinks [DblClk X, KeyUp Y]; removing X matches at index 0,
                            // count is 2, so Y's connection and the point survive.
                            if (((eventSinkHelper.m_DblClkDelegate != null) 
                                        && (eventSinkHelper.m_DblClkDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // The break also ends the loop on the teardown path, after the
                                // list reference has been set to null.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto NewItem event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_NewItem(_DSGOGridEvents_NewItemEventHandler eventHandler)
        {
            // When an earlier Init threw, m_ConnectionPoint is still null, so this call retries
            // the lookup.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_NewItemDelegate = eventHandler;
                // Appending keeps sinks in subscription order, which decides which duplicate a
                // remove_NewItem call drops.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from NewItem event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_NewItem(_DSGOGridEvents_NewItemEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    // Read before the loop and never refreshed; the loop ends at the first
                    // removal, so it never indexes past the list's new end.
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            if (((eventSinkHelper.m_NewItemDelegate != null) 
                                        && (eventSinkHelper.m_NewItemDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                // Tests the pre-removal size, so the point is released exactly
                                // when the removed sink was the list's only entry.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto MouseClick event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_MouseClick(_DSGOGridEvents_MouseClickEventHandler eventHandler)
        {
            // A failure anywhere in this method leaves the lock released by the finally below.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The MouseClick delegate is what remove_MouseClick later compares against; the
                // cookie stored above is what it passes to Unadvise.
                eventSinkHelper.m_MouseClickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from MouseClick event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_MouseClick(_DSGOGridEvents_MouseClickEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Both null and empty lists end the call without a change.
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            if (((eventSinkHelper.m_MouseClickDelegate != null) 
                                        && (eventSinkHelper.m_MouseClickDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                // Ends only this sink's connection; the shared point stays open
                                // for the sinks still listed unless the list is now empty.
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto CaptionMouseClick event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_CaptionMouseClick(_DSGOGridEvents_CaptionMouseClickEventHandler eventHandler)
        {
            // Subscribes one CaptionMouseClick handler per call; adding the same handler twice
            // makes it fire twice.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // This sink is found only by remove_CaptionMouseClick, which checks this field
                // alone.
                eventSinkHelper.m_CaptionMouseClickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from CaptionMouseClick event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_CaptionMouseClick(_DSGOGridEvents_CaptionMouseClickEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Passes over sinks of other event kinds and CaptionMouseClick sinks
                            // holding a different delegate, then stops at the first equal one.
                            if (((eventSinkHelper.m_CaptionMouseClickDelegate != null) 
                                        && (eventSinkHelper.m_CaptionMouseClickDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // With the list nulled, later remove_ calls return at their
                                    // null check until an add_ recreates it through Init.
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto PreColumnSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_PreColumnSelChange(_DSGOGridEvents_PreColumnSelChangeEventHandler eventHandler)
        {
            // Shares one connection point with all other events; there is no separate point per
            // event kind.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The PreColumnSelChange field links this sink to its handler.
                eventSinkHelper.m_PreColumnSelChangeDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from PreColumnSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_PreColumnSelChange(_DSGOGridEvents_PreColumnSelChangeEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // A null eventHandler never matches, since a non-null delegate does
                            // not equal null.
                            if (((eventSinkHelper.m_PreColumnSelChangeDelegate != null) 
                                        && (eventSinkHelper.m_PreColumnSelChangeDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    // This runs only after this removal emptied the list, so no
                                    // advised sink is left on the point being released.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto PreItemSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_PreItemSelChange(_DSGOGridEvents_PreItemSelChangeEventHandler eventHandler)
        {
            // Holding the lock across Init, Advise and Add makes the three steps appear as one
            // change to other threads.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Each PreItemSelChange subscription is its own connection with its own cookie.
                eventSinkHelper.m_PreItemSelChangeDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from PreItemSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_PreItemSelChange(_DSGOGridEvents_PreItemSelChangeEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    // Snapshot of the size; example: three sinks give count 3, so a match at any
                    // index leaves two sinks and keeps the point.
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            if (((eventSinkHelper.m_PreItemSelChangeDelegate != null) 
                                        && (eventSinkHelper.m_PreItemSelChangeDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // One removal per call, so the cookie read above belongs to the
                                // single sink taken out.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto PreSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_PreSelChange(_DSGOGridEvents_PreSelChangeEventHandler eventHandler)
        {
            // Init runs here only if no point is held; otherwise the existing point is reused.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Sets only the PreSelChange field; the other delegate fields of this sink are not
                // assigned in this method.
                eventSinkHelper.m_PreSelChangeDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from PreSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_PreSelChange(_DSGOGridEvents_PreSelChangeEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Compares with Equals on the stored delegate; the null test first
                            // keeps Equals from being called on a null field.
                            if (((eventSinkHelper.m_PreSelChangeDelegate != null) 
                                        && (eventSinkHelper.m_PreSelChangeDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Ends the scan after the first match; later equal sinks stay
                                // subscribed.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto ValidateOnChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_ValidateOnChange(_DSGOGridEvents_ValidateOnChangeEventHandler eventHandler)
        {
            // Each ValidateOnChange subscription is its own connection that is not shared with
            // another handler.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // remove_ValidateOnChange finds this sink by this delegate and releases its
                // connection with the cookie stored above.
                eventSinkHelper.m_ValidateOnChangeDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from ValidateOnChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_ValidateOnChange(_DSGOGridEvents_ValidateOnChangeEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Checks only this sink's ValidateOnChange delegate; sinks of other
                            // kinds at earlier indexes are skipped.
                            if (((eventSinkHelper.m_ValidateOnChangeDelegate != null) 
                                        && (eventSinkHelper.m_ValidateOnChangeDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // The break keeps one call from removing two sinks, even when the
                                // same handler was subscribed twice.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto Popup event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_Popup(_DSGOGridEvents_PopupEventHandler eventHandler)
        {
            // A new sink is Advised on every call, even if an equal Popup handler is already
            // subscribed.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the Popup delegate is set; the cookie above ties this sink to its
                // connection.
                eventSinkHelper.m_PopupDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from Popup event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_Popup(_DSGOGridEvents_PopupEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns at once when nothing is subscribed; no COM call is made.
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            if (((eventSinkHelper.m_PopupDelegate != null) 
                                        && (eventSinkHelper.m_PopupDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                // Example: two Popup sinks for the same handler; the first removal
                                // sees count 2 and keeps the point, and the second sees count 1
                                // and releases it.
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto OLECompleteDrag event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_OLECompleteDrag(_DSGOGridEvents_OLECompleteDragEventHandler eventHandler)
        {
            // Goes through the same lock, lazy Init, Advise and Add sequence as every other add_
            // method.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The OLECompleteDrag delegate is what remove_OLECompleteDrag compares.
                eventSinkHelper.m_OLECompleteDragDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from OLECompleteDrag event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_OLECompleteDrag(_DSGOGridEvents_OLECompleteDragEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // A sink is taken out only if its OLECompleteDrag field is set and
                            // equals eventHandler.
                            if (((eventSinkHelper.m_OLECompleteDragDelegate != null) 
                                        && (eventSinkHelper.m_OLECompleteDragDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Stops once a sink is removed, so the list is never read again
                                // after RemoveAt shifted its later entries.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto OLEDragDrop event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_OLEDragDrop(_DSGOGridEvents_OLEDragDropEventHandler eventHandler)
        {
            // The lock is taken before checking m_ConnectionPoint, because a concurrent remove_
            // may null it.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Stores the handler for OLEDragDrop; the sink's cookie came from the Advise just
                // above.
                eventSinkHelper.m_OLEDragDropDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from OLEDragDrop event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_OLEDragDrop(_DSGOGridEvents_OLEDragDropEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // A delegate that equals eventHandler but sits in another event's
                            // field is never compared, because only this field is read.
                            if (((eventSinkHelper.m_OLEDragDropDelegate != null) 
                                        && (eventSinkHelper.m_OLEDragDropDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Ends the scan after one removal, whether or not the teardown
                                // branch ran.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto OLEDragOver event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_OLEDragOver(_DSGOGridEvents_OLEDragOverEventHandler eventHandler)
        {
            // A failed Advise here still leaves Init's results in place for the next attempt.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The OLEDragOver field is the only field remove_OLEDragOver reads on this sink.
                eventSinkHelper.m_OLEDragOverDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from OLEDragOver event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_OLEDragOver(_DSGOGridEvents_OLEDragOverEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Reads only the OLEDragOver field, so equal delegates in other fields
                            // are ignored.
                            if (((eventSinkHelper.m_OLEDragOverDelegate != null) 
                                        && (eventSinkHelper.m_OLEDragOverDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    // After the last sink has been Unadvised, the wrapper for the
                                    // point is released and must not be used again; the null
                                    // assignment below keeps it from being used.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto OLEGiveFeedback event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_OLEGiveFeedback(_DSGOGridEvents_OLEGiveFeedbackEventHandler eventHandler)
        {
            // Registers one OLEGiveFeedback handler under the shared instance lock.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Sets the OLEGiveFeedback delegate; remove_OLEGiveFeedback later finds this sink
                // by it.
                eventSinkHelper.m_OLEGiveFeedbackDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from OLEGiveFeedback event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_OLEGiveFeedback(_DSGOGridEvents_OLEGiveFeedbackEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Only sinks whose OLEGiveFeedback field equals eventHandler are
                            // removed by this method.
                            if (((eventSinkHelper.m_OLEGiveFeedbackDelegate != null) 
                                        && (eventSinkHelper.m_OLEGiveFeedbackDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Removes at most one sink, so a handler added twice needs two
                                // remove_OLEGiveFeedback calls before it stops firing.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto OLEStartDrag event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_OLEStartDrag(_DSGOGridEvents_OLEStartDragEventHandler eventHandler)
        {
            // Subscribing starts the connection lazily, through Init if no point is held.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Holds the OLEStartDrag delegate; the stored cookie is what lets
                // remove_OLEStartDrag end this connection.
                eventSinkHelper.m_OLEStartDragDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from OLEStartDrag event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_OLEStartDrag(_DSGOGridEvents_OLEStartDragEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Only sinks with a matching OLEStartDrag delegate are removed; others
                            // stay in place.
                            if (((eventSinkHelper.m_OLEStartDragDelegate != null) 
                                        && (eventSinkHelper.m_OLEStartDragDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Leaves after the first matching sink.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Add event handler onto PagedFill event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_PagedFill(_DSGOGridEvents_PagedFillEventHandler eventHandler)
        {
            // Adds a PagedFill handler as its own advised sink.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only this field is assigned for PagedFill; remove_PagedFill checks it alone.
                eventSinkHelper.m_PagedFillDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from PagedFill event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_PagedFill(_DSGOGridEvents_PagedFillEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Removes the earliest PagedFill sink whose delegate equals
                            // eventHandler.
                            if (((eventSinkHelper.m_PagedFillDelegate != null) 
                                        && (eventSinkHelper.m_PagedFillDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // One subscription per call; duplicates need repeated calls.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Add event handler onto ComboboxSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_ComboboxSelChange(_DSGOGridEvents_ComboboxSelChangeEventHandler eventHandler)
        {
            // Same subscribe path as the other add_ methods, so a ComboboxSelChange handler counts
            // toward the shared list size that decides teardown.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Sets the ComboboxSelChange delegate on the new sink.
                eventSinkHelper.m_ComboboxSelChangeDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from ComboboxSelChange event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_ComboboxSelChange(_DSGOGridEvents_ComboboxSelChangeEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Checks only the ComboboxSelChange field of each sink in list order.
                            if (((eventSinkHelper.m_ComboboxSelChangeDelegate != null) 
                                        && (eventSinkHelper.m_ComboboxSelChangeDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Ends after one removal, keeping the pre-removal count valid for
                                // the check above.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto PreItemLostFocus event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_PreItemLostFocus(_DSGOGridEvents_PreItemLostFocusEventHandler eventHandler)
        {
            // Runs Init if no point is held, then Advises a new sink.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Stores the PreItemLostFocus delegate; it is matched by Equals on removal.
                eventSinkHelper.m_PreItemLostFocusDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from PreItemLostFocus event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_PreItemLostFocus(_DSGOGridEvents_PreItemLostFocusEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // A sink is removed only when its PreItemLostFocus field is set and
                            // equals eventHandler.
                            if (((eventSinkHelper.m_PreItemLostFocusDelegate != null) 
                                        && (eventSinkHelper.m_PreItemLostFocusDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Exits after the first match.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add event handler onto DrillDownButtonClick event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void add_DrillDownButtonClick(_DSGOGridEvents_DrillDownButtonClickEventHandler eventHandler)
        {
            // Adds one DrillDownButtonClick handler with its own connection.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DSGOGridEvents_SinkHelper eventSinkHelper = new _DSGOGridEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the DrillDownButtonClick field is assigned here.
                eventSinkHelper.m_DrillDownButtonClickDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Remove event handler from DrillDownButtonClick event on <see cref="T:ZenreRex._DSGOGridEvents_Event" />
        ///</summary>
        public void remove_DrillDownButtonClick(_DSGOGridEvents_DrillDownButtonClickEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    int j = 0;
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        do
                        {
                            _DSGOGridEvents_SinkHelper eventSinkHelper = ((_DSGOGridEvents_SinkHelper)(m_aEventSinkHelpers[j]));
                            // Compares only the DrillDownButtonClick field, skipping sinks of
                            // every other event kind.
                            if (((eventSinkHelper.m_DrillDownButtonClickDelegate != null) 
                                        && (eventSinkHelper.m_DrillDownButtonClickDelegate.Equals(eventHandler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(j);
                                cookie = eventSinkHelper.m_dwCookie;
                                m_ConnectionPoint.Unadvise(cookie);
                                if ((count <= 1))
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // The first matching sink is the only one removed.
                                break;
                            }
                            j = (j + 1);
                        }
                        while ((j < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        ///Constructor
        ///</summary>
        public _DSGOGridEvents_EventProvider(object obj0)
        {
            // The cast throws InvalidCastException if obj0 does not implement
            // IConnectionPointContainer. A null obj0 is stored as null and fails later, when the
            // first add_ call reaches Init. No COM call is made here.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(obj0));
        }

        /// <summary>
        ///Dispose the connection point
        ///</summary>
        public void Dispose()
        {
            // Calls Finalize directly so that its work runs now rather than at collection time.
            Finalize();
            // Tells the garbage collector not to run the finalizer for this object as well, since
            // Dispose already called it.
            System.GC.SuppressFinalize(this);
        }
    }
}
