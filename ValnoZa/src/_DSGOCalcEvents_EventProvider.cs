/*
 * Connects .NET delegates to a COM object's outgoing event interface through the connection-point
 * mechanism. The constructor stores the source object as a connection-point container. The first
 * add_ call for any of the five events runs Init, which looks up the connection point and creates
 * the sink list. Each add_ advises a fresh sink helper that holds one delegate and its cookie, and
 * each remove_ unadvises the first sink whose matching delegate equals the handler. When the last
 * sink is removed, the connection point is released and both fields are nulled, so the next add_
 * starts over with Init. All add and remove calls lock on the instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace ValnoZa
{
	internal sealed partial class _DSGOCalcEvents_EventProvider : _DSGOCalcEvents_Event, IDisposable
	{
		/// <summary>
		/// Set only by the constructor; Init depends on it, so it must hold a valid container
		/// before any handler is added.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink helper per added handler, shared by all five event kinds; null until the first
		/// add and again after the last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null before the first add and after the last remove. add_ methods test this field and
		/// remove_ methods test the list, which works because the two are set and cleared together.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// Identifies the event interface whose connection point is requested; the bytes go
			// unchanged to the Guid constructor.
			Guid tmpGuid = new Guid(new byte[] { 219, 147, 134, 127, 65, 182, 208, 17, 138, 226, 0, 128, 72, 171, 11, 58 });
			// A failing HRESULT from this call surfaces as an exception, leaving both the
			// connection point and the list null.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Every call registers a separate sink, so adding the same handler twice produces two
		/// sinks with two cookies.
		/// </summary>
		public void add_KeyPress(_DSGOCalcEvents_KeyPressEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					// Connects lazily on the first subscription, and again after a remove_ has
					// released the connection point.
					Init();
				}
				_DSGOCalcEvents_SinkHelper tmp = new _DSGOCalcEvents_SinkHelper();
				int cookie = 0;
				// Advise hands the sink to the COM source and returns the cookie that Unadvise
				// needs later; if Advise throws, the sink is never added to the list.
				m_ConnectionPoint.Advise(tmp, out cookie);
				tmp.m_dwCookie = cookie;
				tmp.m_KeyPressDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		public void remove_KeyPress(_DSGOCalcEvents_KeyPressEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// Count is read before RemoveAt, so it includes the matching sink; the loop
					// breaks right after the removal, so the stale bound is never used again.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DSGOCalcEvents_SinkHelper sinkHelper = (_DSGOCalcEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate Equals compares target and method, so a new delegate wrapping
						// the same method on the same object matches. Only the first match is
						// removed, and a handler that was never added changes nothing.
						if (sinkHelper.m_KeyPressDelegate != null && sinkHelper.m_KeyPressDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// A count of 1 means the removed sink was the last one. For example,
							// with two handlers added, removing one sees 2 here and keeps the
							// connection; removing the other sees 1 and releases it.
							if (count == 1)
							{
								// Nulling both fields afterwards lets the next add_ re-run Init.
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
		/// Same pattern as add_KeyPress, with the handler stored in the sink's KeyDown slot.
		/// </summary>
		public void add_KeyDown(_DSGOCalcEvents_KeyDownEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DSGOCalcEvents_SinkHelper tmp = new _DSGOCalcEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(tmp, out cookie);
				tmp.m_dwCookie = cookie;
				tmp.m_KeyDownDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		/// <summary>
		/// Searches only the KeyDown slot of each sink, so sinks created for other events are
		/// skipped.
		/// </summary>
		public void remove_KeyDown(_DSGOCalcEvents_KeyDownEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DSGOCalcEvents_SinkHelper sinkHelper = (_DSGOCalcEvents_SinkHelper) m_aEventSinkHelpers[i];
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

		public void add_KeyUp(_DSGOCalcEvents_KeyUpEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DSGOCalcEvents_SinkHelper tmp = new _DSGOCalcEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(tmp, out cookie);
				tmp.m_dwCookie = cookie;
				tmp.m_KeyUpDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		public void remove_KeyUp(_DSGOCalcEvents_KeyUpEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DSGOCalcEvents_SinkHelper sinkHelper = (_DSGOCalcEvents_SinkHelper) m_aEventSinkHelpers[i];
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
		/// Same lazy-connect and advise sequence, keeping the handler in the Click slot.
		/// </summary>
		public void add_Click(_DSGOCalcEvents_ClickEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DSGOCalcEvents_SinkHelper tmp = new _DSGOCalcEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(tmp, out cookie);
				tmp.m_dwCookie = cookie;
				tmp.m_ClickDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		public void remove_Click(_DSGOCalcEvents_ClickEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DSGOCalcEvents_SinkHelper sinkHelper = (_DSGOCalcEvents_SinkHelper) m_aEventSinkHelpers[i];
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
		/// Same pattern for Change; the new sink is appended after any sinks for other events.
		/// </summary>
		public void add_Change(_DSGOCalcEvents_ChangeEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DSGOCalcEvents_SinkHelper tmp = new _DSGOCalcEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(tmp, out cookie);
				tmp.m_dwCookie = cookie;
				tmp.m_ChangeDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		/// <summary>
		/// Returns without effect when no handler has been added yet, because the list is still
		/// null.
		/// </summary>
		public void remove_Change(_DSGOCalcEvents_ChangeEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DSGOCalcEvents_SinkHelper sinkHelper = (_DSGOCalcEvents_SinkHelper) m_aEventSinkHelpers[i];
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
		/// The cast throws InvalidCastException if the object does not implement
		/// IConnectionPointContainer; no connection is made until the first add_.
		/// </summary>
		public _DSGOCalcEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		public void Dispose()
		{
			// Runs the class's Finalize method, then tells the garbage collector not to run the
			// finalizer for this object again.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
