/*
 * Subscribes .NET delegates to a COM source's outgoing events by advising sink helpers on one
 * connection point. The constructor keeps the source as a connection-point container, and Init,
 * run lazily by the first add_, finds the connection point and starts an empty sink list. Each
 * add_ creates its own sink carrying one delegate plus the cookie from Advise. Each remove_ finds
 * the first sink whose delegate of that kind equals the handler, then drops and unadvises it.
 * Removing the final sink releases the connection point and nulls the list, so a later add_
 * reconnects. Every add and remove runs under a lock on the instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace ValnoZa
{
	internal sealed partial class _DSGOMaskEvents_EventProvider : _DSGOMaskEvents_Event, IDisposable
	{
		/// <summary>
		/// Assigned once in the constructor and read only by Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds every advised sink in order of subscription; null whenever no connection is open.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Kept in step with the list: both become non-null in Init and both are nulled when the
		/// last sink goes.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// Interface identifier for the requested connection point, built from a fixed byte
			// array.
			Guid tmpGuid = new Guid(new byte[] { 227, 147, 134, 127, 65, 182, 208, 17, 138, 226, 0, 128, 72, 171, 11, 58 });
			// If the container rejects the identifier, the exception leaves the fields null and
			// the add_ call fails.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Duplicate subscriptions are not merged; each one gets its own sink and cookie.
		/// </summary>
		public void add_KeyPress(_DSGOMaskEvents_KeyPressEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					// Runs on the first subscription and again after the last handler has been
					// removed.
					Init();
				}
				_DSGOMaskEvents_SinkHelper tmp = new _DSGOMaskEvents_SinkHelper();
				int cookie = 0;
				// The cookie returned here is the only key Unadvise accepts, so it is stored on
				// the sink at once.
				m_ConnectionPoint.Advise(tmp, out cookie);
				tmp.m_dwCookie = cookie;
				tmp.m_KeyPressDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		public void remove_KeyPress(_DSGOMaskEvents_KeyPressEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// Captured before removal, so it still counts the sink about to be removed.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DSGOMaskEvents_SinkHelper sinkHelper = (_DSGOMaskEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Matches by delegate equality on the KeyPress slot only; a handler that
						// was never added leaves everything unchanged.
						if (sinkHelper.m_KeyPressDelegate != null && sinkHelper.m_KeyPressDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// True only when the list held just this sink. For example, three adds
							// then one remove sees 3 and keeps the connection open.
							if (count == 1)
							{
								// Releases the wrapper for the connection point; the nulls below
								// send the next add_ back through Init.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same sequence as add_KeyPress, filling the KeyDown slot.
		/// </summary>
		public void add_KeyDown(_DSGOMaskEvents_KeyDownEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DSGOMaskEvents_SinkHelper tmp = new _DSGOMaskEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(tmp, out cookie);
				tmp.m_dwCookie = cookie;
				tmp.m_KeyDownDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		/// <summary>
		/// With the list null, meaning nothing has been added or all handlers are gone, this
		/// returns at once.
		/// </summary>
		public void remove_KeyDown(_DSGOMaskEvents_KeyDownEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DSGOMaskEvents_SinkHelper sinkHelper = (_DSGOMaskEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_KeyDownDelegate != null && sinkHelper.m_KeyDownDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
		}

		/// <summary>
		/// Same sequence for KeyUp; the sink is advised before the delegate is stored on it.
		/// </summary>
		public void add_KeyUp(_DSGOMaskEvents_KeyUpEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DSGOMaskEvents_SinkHelper tmp = new _DSGOMaskEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(tmp, out cookie);
				tmp.m_dwCookie = cookie;
				tmp.m_KeyUpDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		/// <summary>
		/// Removes at most one sink per call, even if the handler was added more than once.
		/// </summary>
		public void remove_KeyUp(_DSGOMaskEvents_KeyUpEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DSGOMaskEvents_SinkHelper sinkHelper = (_DSGOMaskEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_KeyUpDelegate != null && sinkHelper.m_KeyUpDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
		}

		/// <summary>
		/// Same pattern for Click.
		/// </summary>
		public void add_Click(_DSGOMaskEvents_ClickEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DSGOMaskEvents_SinkHelper tmp = new _DSGOMaskEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(tmp, out cookie);
				tmp.m_dwCookie = cookie;
				tmp.m_ClickDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		/// <summary>
		/// Unadvise runs after RemoveAt, so if it throws, the sink is already gone from the list.
		/// </summary>
		public void remove_Click(_DSGOMaskEvents_ClickEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DSGOMaskEvents_SinkHelper sinkHelper = (_DSGOMaskEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_ClickDelegate != null && sinkHelper.m_ClickDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
		}

		/// <summary>
		/// Same pattern for Change.
		/// </summary>
		public void add_Change(_DSGOMaskEvents_ChangeEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DSGOMaskEvents_SinkHelper tmp = new _DSGOMaskEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(tmp, out cookie);
				tmp.m_dwCookie = cookie;
				tmp.m_ChangeDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		/// <summary>
		/// Same search and release logic as the other remove_ methods, applied to the Change slot.
		/// </summary>
		public void remove_Change(_DSGOMaskEvents_ChangeEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DSGOMaskEvents_SinkHelper sinkHelper = (_DSGOMaskEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_ChangeDelegate != null && sinkHelper.m_ChangeDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
		}

		/// <summary>
		/// Fails with InvalidCastException if the object is not an IConnectionPointContainer;
		/// nothing is connected yet.
		/// </summary>
		public _DSGOMaskEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		public void Dispose()
		{
			// Calls the class's Finalize method directly, then suppresses the runtime finalizer
			// for this object.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
