// Stands in for the control site that AxHost gives an ActiveX control on Windows: there AxHost
// creates the control from its class id, calls AttachInterfaces, and CreateSink makes the wrapper's
// event multicaster and advises it through a ConnectionPointCookie. On Mono AxHost creates nothing
// and ConnectionPointCookie is not implemented (a half-made one even throws from its finalizer at
// exit), so this puts a managed control behind a wrapper by the same steps.
using System;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace ActiveXControls
{
    public static class OcxSite
    {
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Makes control the wrapper's ActiveX instance (what GetOcx returns) and lets the wrapper
        /// attach its interfaces; then makes the wrapper's multicaster as its CreateSink does and
        /// advises it on the control's connection point for the event interface it implements.
        /// </summary>
        public static void Attach(AxHost wrapper, object control)
        {
            typeof(AxHost).GetField("instance", Instance).SetValue(wrapper, control);
            typeof(AxHost).GetMethod("AttachInterfaces", Instance).Invoke(wrapper, null);
            FieldInfo multicaster = wrapper.GetType().GetField("eventMulticaster", Instance);
            object sink = Activator.CreateInstance(multicaster.FieldType, wrapper);
            multicaster.SetValue(wrapper, sink);
            foreach (Type events in sink.GetType().GetInterfaces())
            {
                Guid iid = events.GUID;
                ((IConnectionPointContainer)control).FindConnectionPoint(ref iid, out IConnectionPoint point);
                if (point != null)
                {
                    point.Advise(sink, out _);
                }
            }
        }
    }
}
