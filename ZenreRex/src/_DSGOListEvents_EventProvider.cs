/*
 * Bridges COM connection-point events to .NET delegates. Each handler added through an add_ method
 * gets its own _DSGOListEvents_SinkHelper, which is registered with the source's connection point
 * through Advise and then kept, with its cookie, in one list shared by all event kinds. The
 * connection point is looked up lazily through the container given to the constructor, on the
 * first add and again on the first add after the last sink was removed. Each remove_ method finds
 * the first sink whose delegate for that event equals the handler and unadvises it. When that sink
 * was the only one left, it also releases the connection point and drops the list. Every add and
 * remove locks on the instance, so calls on one provider run one at a time.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenreRex
{
    internal sealed partial class _DSGOListEvents_EventProvider : _DSGOListEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared. Init reads it each time the connection
        /// point has to be found again, so it must stay valid for as long as handlers may still be
        /// added.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink per successful add, in add order, across every event kind. It is null
        /// before the first add and again after the last sink is removed. Its total size, not the
        /// number of sinks for any one event, decides when the connection point is released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means no subscription is active and the next add_ call must run Init before
        /// it can Advise. The remove_ methods set it back to null when they release it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Finds the connection point for the event interface and starts an empty sink list. It is
        /// reached only from add_ methods, under the lock, when m_ConnectionPoint is null; at that
        /// point the list is also null, either from construction or from the remove that released
        /// the connection.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // These 16 bytes are the interface ID used to look up the connection point. The
            // Guid(byte[]) constructor requires exactly 16 bytes and throws ArgumentException for
            // any other length.
            System.Guid g = new System.Guid(new byte[] {
(byte)67, 
(byte)83, 
(byte)47, 
(byte)117, 
(byte)188, 
(byte)183, 
(byte)208, 
(byte)17, 
(byte)157, 
(byte)244, 
(byte)0, 
(byte)128, 
(byte)72, 
(byte)170, 
(byte)221, 
(byte)78});
// A null container makes this call throw NullReferenceException. In that case nothing below runs
// and m_ConnectionPoint stays null, so the next add_ call tries Init again.
m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            // The field is assigned only after the lookup has returned. A lookup that throws
            // therefore leaves the provider in its unsubscribed state rather than half set up.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP);
            // A fresh list is created every time the connection point is found, so sinks from an
            // earlier, already released session never mix with new ones.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscribes handler by creating a dedicated sink, advising it on the connection point and
        /// recording it. Each call adds a new sink even if the same handler is already present, so
        /// adding it twice gives two sinks, two cookies and two callbacks per event.
        /// </summary>
        public void add_KeyPress(_DSGOListEvents_KeyPressEventHandler handler)
        {
            // Locking on the instance makes the null check, Init, Advise and the list update one
            // step relative to every other add and remove on this provider. A concurrent remove
            // cannot null the fields in between.
            lock(this)
            {
                // The field is null both before the first subscription and after the last one was
                // removed. In either case the connection point and the list must be created again
                // before Advise can be called.
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie= 0;
                // Advise registers the sink with the event source and returns the cookie that
                // identifies this one registration. If Advise throws, the sink is never added to
                // the list, so no remove can find it later.
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                // The cookie is the only handle Unadvise accepts. It is kept on the sink so that
                // the matching remove_ call can end exactly this registration.
                eventSinkHelper.m_dwCookie = cookie;
                // Only the KeyPress slot is set here, and remove_KeyPress matches sinks by this
                // field alone.
                eventSinkHelper.m_KeyPressDelegate = handler;
                // The sink is appended only after it was advised and filled in, so every sink in
                // the list has a valid cookie.
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Unsubscribes one registration of handler: the first sink, in add order, whose KeyPress
        /// delegate equals it. A handler added twice needs two removes. A handler that was never
        /// added, or null, changes nothing, because Delegate.Equals returns false for a null or
        /// unequal argument.
        /// </summary>
        public void remove_KeyPress(_DSGOListEvents_KeyPressEventHandler handler)
        {
            lock(this)
            {
                // The list is null when nothing is subscribed. That makes a remove before any add,
                // or after the last remove, a no-op.
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    // This count is read before anything is removed. It counts sinks of every
                    // event kind, so it is the size of the whole shared list, not the number of
                    // KeyPress subscribers.
                    int count = this.m_aEventSinkHelpers.Count;
                    // This check guards the do-while, which would otherwise read index 0 of an
                    // empty list. The list can be empty but not null when Init succeeded and the
                    // Advise that followed it threw.
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method. A new delegate built
                            // from the same method on the same object therefore matches the one
                            // stored at add time. The null check skips sinks whose KeyPress slot
                            // is empty.
                            if(eventSinkHelper.m_KeyPressDelegate != null 
                                && eventSinkHelper.m_KeyPressDelegate.Equals((object)handler))
                            {
                                // The sink is taken out of the list before the source is told to
                                // stop calling it. The index is not advanced afterwards, because
                                // the loop ends right after a match.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Ends callbacks for this one cookie only. Other sinks on the same
                                // connection point keep receiving events.
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Because count is the size before RemoveAt, count <= 1 means the
                                // list is now empty. Example: one KeyPress sink and one KeyDown
                                // sink give count 2; removing the KeyPress sink leaves one sink
                                // and keeps the connection point open.
                                if (count <= 1)
                                {
                                    // With no sinks left, this decrements the runtime callable
                                    // wrapper's reference count on the connection point, so the
                                    // provider no longer holds it.
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    // Nulling both fields returns the provider to its state after
                                    // construction, so the next add_ call goes through Init and
                                    // looks the connection point up again.
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                // Stops after the first match, so exactly one registration is
                                // removed per call even if the list holds duplicates.
                                break;
                            }
                            // Moves past a sink that did not match. When nothing matches, index
                            // reaches count and the loop ends with the list unchanged.
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Registers handler in the KeyDown slot of a new sink, following the same steps as
        /// add_KeyPress. Each call costs one Advise on the shared connection point and one entry in
        /// the shared list.
        /// </summary>
        public void add_KeyDown(_DSGOListEvents_KeyDownEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A new sink is made per call, so that each registration has its own cookie and
                // can be unadvised on its own.
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_KeyDownDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Example: handler h added twice gives sinks at indexes 0 and 1. The first remove sees
        /// count 2, removes index 0 and keeps the connection point. The second sees count 1,
        /// removes the last sink and releases the connection point.
        /// </summary>
        public void remove_KeyDown(_DSGOListEvents_KeyDownEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if (0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            // Only the KeyDown slot is compared. A sink made by another add_
                            // method is matched here only if its KeyDown slot holds an equal
                            // delegate.
                            if (eventSinkHelper.m_KeyDownDelegate != null 
                                && eventSinkHelper.m_KeyDownDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // The test depends on the count read at the start of the call,
                                // which includes sinks for every other event kind.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Registers handler for KeyUp. If Init throws because the container cannot supply the
        /// connection point, no sink is created and m_ConnectionPoint stays null.
        /// </summary>
        public void add_KeyUp(_DSGOListEvents_KeyUpEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                // The out cookie starts at 0 and is overwritten by Advise when it succeeds.
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_KeyUpDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes the earliest KeyUp registration equal to handler, searching the shared list in
        /// the order the sinks were added.
        /// </summary>
        public void remove_KeyUp(_DSGOListEvents_KeyUpEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if(eventSinkHelper.m_KeyUpDelegate != null 
                                && eventSinkHelper.m_KeyUpDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // When sinks of other event kinds remain, count is above 1 and
                                // only this cookie is unadvised, leaving the connection point in
                                // place for them.
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a SelChange sink. The lock means a concurrent remove cannot set m_ConnectionPoint
        /// to null between the null check and the Advise call.
        /// </summary>
        public void add_SelChange(_DSGOListEvents_SelChangeEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_SelChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Unsubscribes handler from SelChange. Holding the lock keeps the list from being changed
        /// by another add or remove while this scan indexes into it.
        /// </summary>
        public void remove_SelChange(_DSGOListEvents_SelChangeEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if(eventSinkHelper.m_SelChangeDelegate != null 
                                && eventSinkHelper.m_SelChangeDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie that Advise returned in add_SelChange,
                                // which ends callbacks to this one sink only.
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a DblClk sink. The list grows by one per call whether or not the handler is already
        /// registered.
        /// </summary>
        public void add_DblClk(_DSGOListEvents_DblClkEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_DblClkDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one DblClk registration. A call with a handler that was never added walks the
        /// whole list and returns without touching the connection point.
        /// </summary>
        public void remove_DblClk(_DSGOListEvents_DblClkEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if (0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_DblClkDelegate != null 
                                && eventSinkHelper.m_DblClkDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: three sinks of mixed kinds give count 3. Removing this
                                // one leaves two, and the connection point stays open.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a MouseClick sink, using the same Advise-then-record cookie steps as every other
        /// add_ method.
        /// </summary>
        public void add_MouseClick(_DSGOListEvents_MouseClickEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_MouseClickDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes the first MouseClick sink whose delegate equals handler. The loop bound is the
        /// count read before removal, but the break right after RemoveAt means the shortened list
        /// is never indexed past its end.
        /// </summary>
        public void remove_MouseClick(_DSGOListEvents_MouseClickEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_MouseClickDelegate != null 
                                && eventSinkHelper.m_MouseClickDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if(count <= 1)
                                {
                                    // The release happens only when the whole list held this
                                    // single sink, whatever event that sink served.
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a CaptionMouseClick sink. If this is the first subscription, Init runs first and
        /// creates the list this call appends to.
        /// </summary>
        public void add_CaptionMouseClick(_DSGOListEvents_CaptionMouseClickEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_CaptionMouseClickDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one CaptionMouseClick registration. The removed sink is also unadvised, so the
        /// source stops calling it even if other references to it remain.
        /// </summary>
        public void remove_CaptionMouseClick(_DSGOListEvents_CaptionMouseClickEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_CaptionMouseClickDelegate != null 
                                && eventSinkHelper.m_CaptionMouseClickDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // As in every remove_ method, count <= 1 here means the list held
                                // only this sink before RemoveAt.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Registers handler in the PreSelChange slot of a new sink. Every call produces its own
        /// cookie.
        /// </summary>
        public void add_PreSelChange(_DSGOListEvents_PreSelChangeEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PreSelChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Matches on the PreSelChange slot only, so this method leaves sinks added through
        /// add_SelChange untouched even when they hold similar handlers.
        /// </summary>
        public void remove_PreSelChange(_DSGOListEvents_PreSelChangeEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_PreSelChangeDelegate != null 
                                && eventSinkHelper.m_PreSelChangeDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // If sinks remain, only this registration ends. The remaining
                                // sinks keep their cookies and stay in their relative order.
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a PagedFill sink. The cookie and the delegate are stored on the sink only after
        /// Advise has returned.
        /// </summary>
        public void add_PagedFill(_DSGOListEvents_PagedFillEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PagedFillDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one PagedFill registration with the same find, unadvise and possibly release
        /// steps as the other remove_ methods.
        /// </summary>
        public void remove_PagedFill(_DSGOListEvents_PagedFillEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_PagedFillDelegate != null 
                                && eventSinkHelper.m_PagedFillDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: if this PagedFill sink is the only entry, count is 1,
                                // so after Unadvise the connection point is released and both
                                // fields are set to null.
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds an OLECompleteDrag sink. Because each sink holds one delegate, a handler for
        /// several events needs one add_ call and one cookie per event.
        /// </summary>
        public void add_OLECompleteDrag(_DSGOListEvents_OLECompleteDragEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLECompleteDragDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes the first OLECompleteDrag registration equal to handler. A later duplicate stays
        /// subscribed until a further remove call.
        /// </summary>
        public void remove_OLECompleteDrag(_DSGOListEvents_OLECompleteDragEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_OLECompleteDragDelegate != null 
                                && eventSinkHelper.m_OLECompleteDragDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // The release branch and the plain break both leave the loop. The
                                // difference is only whether the shared connection point and list
                                // are dropped.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds an OLEDragDrop sink. The lock is held across Advise, so the call into the event
        /// source runs while other adds and removes on this provider wait.
        /// </summary>
        public void add_OLEDragDrop(_DSGOListEvents_OLEDragDropEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLEDragDropDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OLEDragDrop registration. It is a no-op when the list is null, empty or has
        /// no equal OLEDragDrop delegate.
        /// </summary>
        public void remove_OLEDragDrop(_DSGOListEvents_OLEDragDropEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;

                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_OLEDragDropDelegate != null 
                                && eventSinkHelper.m_OLEDragDropDelegate.Equals((object)handler))
                            {
                                // RemoveAt shifts later sinks down by one position. That is
                                // harmless here, because the scan stops immediately after the
                                // removal.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds an OLEDragOver sink, and runs Init first when no connection point is currently
        /// held.
        /// </summary>
        public void add_OLEDragOver(_DSGOListEvents_OLEDragOverEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLEDragOverDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes the earliest OLEDragOver registration equal to handler. Comparison goes through
        /// Equals, so reference identity of the delegate object is not required.
        /// </summary>
        public void remove_OLEDragOver(_DSGOListEvents_OLEDragOverEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_OLEDragOverDelegate != null 
                                && eventSinkHelper.m_OLEDragOverDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Sinks for other events still in the list keep count above 1 and
                                // prevent the release.
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds an OLEGiveFeedback sink, stored in the shared list together with sinks of every
        /// other event kind.
        /// </summary>
        public void add_OLEGiveFeedback(_DSGOListEvents_OLEGiveFeedbackEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLEGiveFeedbackDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OLEGiveFeedback registration and releases the connection point only when it
        /// was the last sink of any kind.
        /// </summary>
        public void remove_OLEGiveFeedback(_DSGOListEvents_OLEGiveFeedbackEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_OLEGiveFeedbackDelegate != null 
                                && eventSinkHelper.m_OLEGiveFeedbackDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie passed here was saved on the sink by
                                // add_OLEGiveFeedback.
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds an OLEStartDrag sink, following the same locking, lazy Init and cookie steps as the
        /// other add_ methods.
        /// </summary>
        public void add_OLEStartDrag(_DSGOListEvents_OLEStartDragEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLEStartDragDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes the first OLEStartDrag sink whose delegate equals handler. The search scans from
        /// index 0, so older registrations are removed before newer ones.
        /// </summary>
        public void remove_OLEStartDrag(_DSGOListEvents_OLEStartDragEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_OLEStartDragDelegate != null 
                                && eventSinkHelper.m_OLEStartDragDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: after the other event kinds have all been removed, one
                                // OLEStartDrag sink remains and count is 1, so this removal
                                // releases the connection point.
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a StateChange sink. A second add of the same handler creates a second, independent
        /// registration.
        /// </summary>
        public void add_StateChange(_DSGOListEvents_StateChangeEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_StateChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one StateChange registration. A remove called before any add finds the list null
        /// and returns at once.
        /// </summary>
        public void remove_StateChange(_DSGOListEvents_StateChangeEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_StateChangeDelegate != null 
                                && eventSinkHelper.m_StateChangeDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Only when this was the last sink is the connection point
                                // released and the list discarded.
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a PostStateChange sink; it shares the connection point with the StateChange sinks
        /// and all other event kinds.
        /// </summary>
        public void add_PostStateChange(_DSGOListEvents_PostStateChangeEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PostStateChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Matches on the PostStateChange slot alone, so StateChange subscriptions are not affected
        /// by this method.
        /// </summary>
        public void remove_PostStateChange(_DSGOListEvents_PostStateChangeEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_PostStateChangeDelegate != null 
                                && eventSinkHelper.m_PostStateChangeDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // The same last-sink test as the other remove_ methods, based on
                                // the count read before RemoveAt.
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a PreItemLostFocus sink. If Advise throws, the connection point stays held, the
        /// list is unchanged, and the exception reaches the caller.
        /// </summary>
        public void add_PreItemLostFocus(_DSGOListEvents_PreItemLostFocusEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PreItemLostFocusDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one PreItemLostFocus registration equal to handler, searching in add order.
        /// </summary>
        public void remove_PreItemLostFocus(_DSGOListEvents_PreItemLostFocusEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_PreItemLostFocusDelegate != null 
                                && eventSinkHelper.m_PreItemLostFocusDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // With count above 1, other sinks remain and the connection point
                                // stays open for them.
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Adds a DrillDownButtonClick sink, the last of the event kinds that share this provider's
        /// connection point and list.
        /// </summary>
        public void add_DrillDownButtonClick(_DSGOListEvents_DrillDownButtonClickEventHandler handler)
        {
            lock(this)
            {
                if(this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSGOListEvents_SinkHelper eventSinkHelper = new _DSGOListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise((object)eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_DrillDownButtonClickDelegate = handler;
                this.m_aEventSinkHelpers.Add((object)eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes the first DrillDownButtonClick registration equal to handler and releases the
        /// connection point if no sinks of any kind remain.
        /// </summary>
        public void remove_DrillDownButtonClick(_DSGOListEvents_DrillDownButtonClickEventHandler handler)
        {
            lock(this)
            {
                if(this.m_aEventSinkHelpers != null)
                {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    if(0 < count)
                    {
                        do
                        {
                            _DSGOListEvents_SinkHelper eventSinkHelper = (_DSGOListEvents_SinkHelper)
                                this.m_aEventSinkHelpers[index];
                            if (eventSinkHelper.m_DrillDownButtonClickDelegate != null 
                                && eventSinkHelper.m_DrillDownButtonClickDelegate.Equals((object)handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: a lone DrillDownButtonClick sink gives count 1. After
                                // the removal both fields are null, and the next add_ call of any
                                // kind runs Init.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal
                                        .ReleaseComObject((object)this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                                    this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                                    break;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the event source as a connection-point container; nothing is looked up until the
        /// first add. The cast throws InvalidCastException when the object does not support the
        /// interface. A null argument is stored as null and only fails later, in Init.
        /// </summary>
        public _DSGOListEvents_EventProvider(object pContainer)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }
        /// <summary>
        /// Runs this class's Finalize method directly, then tells the garbage collector not to call
        /// the finalizer for this object, so that cleanup does not run a second time at collection.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize((object)this);
        }
    }
}
