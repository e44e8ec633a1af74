/*
 * Bridges COM connection-point events to .NET delegates for five events: Help, BeforeStep,
 * AfterStep, Cancel and Finish. The constructor only stores the container. The first add_ call
 * runs Init, which finds the connection point and creates the sink list. Each add_ creates its own
 * sink helper, advises it on the shared connection point, records the cookie and stores the one
 * delegate it carries. Each remove_ finds the first matching sink, unadvises it by cookie, and
 * releases the connection point once the last sink is gone. Every add_ and remove_ locks on this
 * instance, so subscribe and unsubscribe calls run one at a time.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Runtime.InteropServices.ComTypes;

namespace BridaVan{
	internal sealed partial class __JalrirelWizard_EventProvider:__JalrirelWizard_Event, System.IDisposable
	{
		/// <summary>
		/// Cast from the object given to the constructor. It is queried for the connection point on
		/// each Init and is not released here.
		/// </summary>
		private IConnectionPointContainer	m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per add_ call, in call order. It is null before the first add_ and
		/// again after the last sink is removed.
		/// </summary>
		private ArrayList	m_aEventSinkHelpers;
		/// <summary>
		/// Null means not yet connected. The add_ methods use this to decide whether Init must run
		/// first.
		/// </summary>
		private IConnectionPoint	m_ConnectionPoint;

		/// <summary>
		/// Called only while m_ConnectionPoint is null. It replaces the sink list with an empty
		/// one, so it must not run while sinks are still registered.
		/// </summary>
		private void Init(){
			IConnectionPoint t_ConnectionPoint = null;
			// Interface ID of the event source interface that is looked up on the container.
			Guid t_IID = new Guid(new Byte[] {0xe4, 0x1a, 0xd5, 0xf6, 0x7f, 0xe0, 0x5e, 0x4c, 0x8d, 0x19, 0x7f, 0xc9, 0xd9, 0x15, 0x2d, 0x6a});
			m_ConnectionPointContainer.FindConnectionPoint(ref t_IID, out t_ConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint) t_ConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Adding the same handler twice creates two separately advised sinks, and a matching
		/// remove_ call takes away only one of them.
		/// </summary>
		public void add_Help(__JalrirelWizard_HelpEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__JalrirelWizard_SinkHelper sinkHelper = new __JalrirelWizard_SinkHelper();
				int cookie = 0;
				// Advise hands back the cookie that remove_Help later passes to Unadvise. If it
				// throws, the sink is never added to the list and the lock is still released.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_HelpDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Searches from the front and removes only the first sink whose Help delegate equals the
		/// handler. A null handler or an unknown handler changes nothing.
		/// </summary>
		public void remove_Help(__JalrirelWizard_HelpEventHandler handler)
		{
			Monitor.Enter(this);
			try{
				if (m_aEventSinkHelpers != null)
				{
					// numSinks is the count before removal. Only the break after a match keeps the
					// loop from reading past the shortened list.
					int numSinks = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numSinks; ++i) {
						__JalrirelWizard_SinkHelper sinkHelper = (__JalrirelWizard_SinkHelper) m_aEventSinkHelpers[i];
						if ((Delegate) sinkHelper.m_HelpDelegate != null && ((Delegate) sinkHelper.m_HelpDelegate).Equals(handler)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// With 1 sink registered, numSinks is 1: that sink is removed, the
							// connection point is released and both fields are reset to null, so
							// the next add_ runs Init again. With 3 sinks, removing one leaves 2
							// and keeps the connection.
							if (numSinks <= 1) {
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stopping after one match keeps any duplicate subscriptions of the
							// same handler in place.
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
		/// Same steps as add_Help, but the handler is stored in the sink's BeforeStep slot.
		/// </summary>
		public void add_BeforeStep(__JalrirelWizard_BeforeStepEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__JalrirelWizard_SinkHelper sinkHelper = new __JalrirelWizard_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_BeforeStepDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Same matching and cleanup as remove_Help, comparing only each sink's BeforeStep
		/// delegate.
		/// </summary>
		public void remove_BeforeStep(__JalrirelWizard_BeforeStepEventHandler handler)
		{
			Monitor.Enter(this);
			try{
				if (m_aEventSinkHelpers != null)
				{
					int numSinks = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numSinks; ++i) {
						__JalrirelWizard_SinkHelper sinkHelper = (__JalrirelWizard_SinkHelper) m_aEventSinkHelpers[i];
						if ((Delegate) sinkHelper.m_BeforeStepDelegate != null && ((Delegate) sinkHelper.m_BeforeStepDelegate).Equals(handler)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (numSinks <= 1) {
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
		/// Same steps as add_Help, storing the handler in the AfterStep slot.
		/// </summary>
		public void add_AfterStep(__JalrirelWizard_AfterStepEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__JalrirelWizard_SinkHelper sinkHelper = new __JalrirelWizard_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_AfterStepDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Same matching and cleanup as remove_Help, comparing only AfterStep delegates.
		/// </summary>
		public void remove_AfterStep(__JalrirelWizard_AfterStepEventHandler handler)
		{
			Monitor.Enter(this);
			try{
				if (m_aEventSinkHelpers != null)
				{
					int numSinks = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numSinks; ++i) {
						__JalrirelWizard_SinkHelper sinkHelper = (__JalrirelWizard_SinkHelper) m_aEventSinkHelpers[i];
						if ((Delegate) sinkHelper.m_AfterStepDelegate != null && ((Delegate) sinkHelper.m_AfterStepDelegate).Equals(handler)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (numSinks <= 1) {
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
		/// Same steps as add_Help, storing the handler in the Cancel slot.
		/// </summary>
		public void add_Cancel(__JalrirelWizard_CancelEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__JalrirelWizard_SinkHelper sinkHelper = new __JalrirelWizard_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_CancelDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Same matching and cleanup as remove_Help, comparing only Cancel delegates.
		/// </summary>
		public void remove_Cancel(__JalrirelWizard_CancelEventHandler handler)
		{
			Monitor.Enter(this);
			try{
				if (m_aEventSinkHelpers != null)
				{
					int numSinks = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numSinks; ++i) {
						__JalrirelWizard_SinkHelper sinkHelper = (__JalrirelWizard_SinkHelper) m_aEventSinkHelpers[i];
						if ((Delegate) sinkHelper.m_CancelDelegate != null && ((Delegate) sinkHelper.m_CancelDelegate).Equals(handler)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (numSinks <= 1) {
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
		/// Same steps as add_Help, storing the handler in the Finish slot.
		/// </summary>
		public void add_Finish(__JalrirelWizard_FinishEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__JalrirelWizard_SinkHelper sinkHelper = new __JalrirelWizard_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_FinishDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Same matching and cleanup as remove_Help, comparing only Finish delegates.
		/// </summary>
		public void remove_Finish(__JalrirelWizard_FinishEventHandler handler)
		{
			Monitor.Enter(this);
			try{
				if (m_aEventSinkHelpers != null)
				{
					int numSinks = m_aEventSinkHelpers.Count;
					for (int i = 0; i < numSinks; ++i) {
						__JalrirelWizard_SinkHelper sinkHelper = (__JalrirelWizard_SinkHelper) m_aEventSinkHelpers[i];
						if ((Delegate) sinkHelper.m_FinishDelegate != null && ((Delegate) sinkHelper.m_FinishDelegate).Equals(handler)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (numSinks <= 1) {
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
		/// The cast throws InvalidCastException if the object does not implement
		/// IConnectionPointContainer. No connection is made until the first add_ call.
		/// </summary>
		public __JalrirelWizard_EventProvider(object RCWObject)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) RCWObject;
		}
		/// <summary>
		/// Runs the Finalize cleanup directly, then suppresses finalization so the garbage
		/// collector does not run it a second time.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			System.GC.SuppressFinalize(this);
		}
	}
}
