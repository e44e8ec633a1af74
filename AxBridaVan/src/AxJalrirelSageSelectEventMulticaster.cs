/*
 * Receives __JalrirelSageSelect callbacks and forwards each to the owning AxJalrirelSageSelect
 * through its Raise methods, wrapping the arguments in an event object.
 */
namespace AxBridaVan
{
	using System;
	using System.Runtime.InteropServices;
	
	[ClassInterface(ClassInterfaceType.None)]
	public class AxJalrirelSageSelectEventMulticaster : BridaVan.__JalrirelSageSelect
	{
		private AxJalrirelSageSelect parent;
		public AxJalrirelSageSelectEventMulticaster(AxJalrirelSageSelect parent)
		{
			this.parent = parent;
		}
		public virtual void Click()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnClickEvent(parent, e);
		}
		public virtual void RecSelected(ref short recNo, ref string recRef)
		{
			__JalrirelSageSelect_RecSelectedEvent e = new __JalrirelSageSelect_RecSelectedEvent(recNo, recRef);
			parent.RaiseOnRecSelected(parent, e);
			// Reads the values back from the event object after handlers run, so a handler's
			// changes reach the caller's ref arguments.
			recNo = e.recNo;
			recRef = e.recRef;
		}
	}
}
