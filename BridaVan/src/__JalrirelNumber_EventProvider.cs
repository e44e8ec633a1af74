/*
 * Lets managed code subscribe to the Click, KeyDown, KeyPress, KeyUp and Change events of a COM
 * object through its connection point. Every add method creates a sink helper carrying one
 * handler, calls Advise on the shared connection point and stores the sink with its cookie in a
 * shared list. Every remove method searches that list for the sink holding an equal handler, calls
 * Unadvise with its cookie, and releases the connection point once the list's last sink goes. All
 * five event kinds share one connection point and one sink list, and each add or remove runs under
 * a lock on the provider instance.
 */
namespace BridaVan
{
    internal sealed partial class __JalrirelNumber_EventProvider : BridaVan.__JalrirelNumber_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and used by Init to look up the connection point again each
        /// time it is needed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink per successful add, across all five event kinds. It is null before the first
        /// add and again after the last sink is removed, which the remove methods check for.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and after the last remove. The add methods use null here as the
        /// cue to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Callers hold the lock on this instance. Each call replaces the sink list with an empty
        /// one, so it runs only while the connection point is null, when no sinks are advised.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The identifier of the event interface whose connection point is requested, built
            // from its 16 raw bytes.
            System.Guid eventsGuid = new System.Guid(new byte[] {
                        162,
                        220,
                        183,
                        177,
                        46,
                        254,
                        255,
                        69,
                        174,
                        160,
                        23,
                        49,
                        218,
                        228,
                        104,
                        64
                    });
            // If the container has no connection point for this interface, the call fails and the
            // exception reaches the add method's caller. The lock is still released by that
            // method's finally block.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // A fresh list goes with each newly found connection point, so the list's count
            // matches the sinks advised on that connection point.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Repeating an add with the same handler advises a second sink. One remove then takes out
        /// only one of them, and the other stays subscribed.
        /// </summary>
        public void add_Click(__JalrirelNumber_ClickEventHandler handler)
        {
            // The lock covers the lazy Init, the Advise call and the list update, so two threads
            // cannot each create a connection point or interleave list changes.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                BridaVan.__JalrirelNumber_SinkHelper sinkHelper = new BridaVan.__JalrirelNumber_SinkHelper();
                int cookie = 0;
                // Advise runs before the sink is stored. If it throws, the sink is never added, so
                // the list holds only sinks that were actually advised.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Unadvise needs this cookie later to identify this subscription.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ClickDelegate = handler;
                // Setting only the Click field marks this sink as a Click sink. The remove methods
                // tell the kinds apart by which delegate field is non-null.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Removing a handler that was never added, or calling this when the list is null, changes
        /// nothing and raises no error.
        /// </summary>
        public void remove_Click(__JalrirelNumber_ClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read before any removal and includes sinks of all five kinds,
                    // so the test below sees the size the list had before this removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            BridaVan.__JalrirelNumber_SinkHelper sinkHelper = (BridaVan.__JalrirelNumber_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same method on the same object matches. A null
                            // handler matches no stored handler.
                            if ((sinkHelper.m_ClickDelegate != null) && (System.Convert.ToBoolean(sinkHelper.m_ClickDelegate.Equals(handler))))
                            {
                                // Removing inside the loop is safe only because the loop stops
                                // right after it.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The connection is released only when the removed sink was the
                                // only one left. Example: with one Click sink and one KeyDown
                                // sink, count is 2, so removing Click keeps the connection.
                                // Removing KeyDown next sees count 1 and releases it.
                                if (count <= 1)
                                {
                                    // After the release, the next add finds the connection point
                                    // null and calls Init again. Init finds a new connection point
                                    // and starts a new list.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first matching sink is removed, and stopping here also
                                // keeps the loop from using the captured count after the list has
                                // shrunk.
                                break;
                            }
                            index = index + 1;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Follows the same steps as add_Click, but stores the handler in the KeyDown field so only
        /// KeyDown removals match this sink.
        /// </summary>
        public void add_KeyDown(__JalrirelNumber_KeyDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                BridaVan.__JalrirelNumber_SinkHelper sinkHelper = new BridaVan.__JalrirelNumber_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_KeyDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Matches only sinks whose KeyDown field is set. The count test still includes sinks of
        /// every kind, so removing the last KeyDown handler keeps the connection while other sinks
        /// remain.
        /// </summary>
        public void remove_KeyDown(__JalrirelNumber_KeyDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            BridaVan.__JalrirelNumber_SinkHelper sinkHelper = (BridaVan.__JalrirelNumber_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((sinkHelper.m_KeyDownDelegate != null) && (System.Convert.ToBoolean(sinkHelper.m_KeyDownDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = index + 1;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Same pattern as add_Click, with the handler kept in the sink's KeyPress field.
        /// </summary>
        public void add_KeyPress(__JalrirelNumber_KeyPressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                BridaVan.__JalrirelNumber_SinkHelper sinkHelper = new BridaVan.__JalrirelNumber_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_KeyPressDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Same search and release rule as remove_Click, applied to the KeyPress field.
        /// </summary>
        public void remove_KeyPress(__JalrirelNumber_KeyPressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            BridaVan.__JalrirelNumber_SinkHelper sinkHelper = (BridaVan.__JalrirelNumber_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((sinkHelper.m_KeyPressDelegate != null) && (System.Convert.ToBoolean(sinkHelper.m_KeyPressDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = index + 1;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Same pattern as add_Click, with the handler kept in the sink's KeyUp field.
        /// </summary>
        public void add_KeyUp(__JalrirelNumber_KeyUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                BridaVan.__JalrirelNumber_SinkHelper sinkHelper = new BridaVan.__JalrirelNumber_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_KeyUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Same search and release rule as remove_Click, applied to the KeyUp field.
        /// </summary>
        public void remove_KeyUp(__JalrirelNumber_KeyUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            BridaVan.__JalrirelNumber_SinkHelper sinkHelper = (BridaVan.__JalrirelNumber_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((sinkHelper.m_KeyUpDelegate != null) && (System.Convert.ToBoolean(sinkHelper.m_KeyUpDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = index + 1;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Same pattern as add_Click, with the handler kept in the sink's Change field.
        /// </summary>
        public void add_Change(__JalrirelNumber_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                BridaVan.__JalrirelNumber_SinkHelper sinkHelper = new BridaVan.__JalrirelNumber_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Same search and release rule as remove_Click, applied to the Change field. The
        /// connection is released only when this removal empties the whole shared list.
        /// </summary>
        public void remove_Change(__JalrirelNumber_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            BridaVan.__JalrirelNumber_SinkHelper sinkHelper = (BridaVan.__JalrirelNumber_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((sinkHelper.m_ChangeDelegate != null) && (System.Convert.ToBoolean(sinkHelper.m_ChangeDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = index + 1;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            return;
        }
        /// <summary>
        /// Only stores the container. No connection point is looked up until the first add.
        /// </summary>
        public __JalrirelNumber_EventProvider(object connectionPointContainer)
            :
            base()
        {
            // An object that does not implement IConnectionPointContainer makes this cast throw
            // InvalidCastException, so the provider is never built for it.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer);
            return;
        }
        /// <summary>
        /// Calls ReleaseConnection, then tells the garbage collector not to run this object's
        /// finalizer.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseConnection();
            // Runs only if ReleaseConnection returns normally. If that call throws, finalization
            // is not suppressed.
            System.GC.SuppressFinalize(this);
        }
    }
}
