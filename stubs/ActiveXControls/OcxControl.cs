// Stands in for the connection point of an ActiveX control: the sinks advised on it receive the
// events that the control raises. Base of the control stand-ins in this folder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace ActiveXControls
{
    public abstract class OcxControl<TEvents> : IConnectionPointContainer, IConnectionPoint where TEvents : class
    {
        private readonly Dictionary<int, TEvents> sinks = new Dictionary<int, TEvents>();
        private int lastCookie;

        /// <summary>Calls the event on every advised sink, in the order they were advised.</summary>
        protected void Raise(Action<TEvents> fire)
        {
            foreach (TEvents sink in sinks.Values.ToList())
            {
                fire(sink);
            }
        }

        /// <summary>What the stand-in cannot do: it draws no window and has no user at it.</summary>
        protected static NotSupportedException NoWindow(string member)
        {
            return new NotSupportedException(member + ": the control stand-in has no window.");
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = riid == typeof(TEvents).GUID ? this : null;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(TEvents).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (TEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }
    }
}
