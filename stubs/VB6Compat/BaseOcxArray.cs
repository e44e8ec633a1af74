// Stand-in for Microsoft.VisualBasic.Compatibility.VB6.BaseOcxArray of the VB6 compatibility
// library: a control array keeps its controls by Index and hooks each one's events up through the
// subclass, once while the control is in the array. Only the members that the arrays of this tree call.
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    public abstract class BaseOcxArray : Component
    {
        private readonly Hashtable controls = new Hashtable();
        private readonly Hashtable indices = new Hashtable();

        protected BaseOcxArray()
        {
        }

        protected BaseOcxArray(IContainer Container)
        {
            Container.Add(this);
        }

        /// <summary>The control type the array holds.</summary>
        protected abstract Type GetControlInstanceType();

        /// <summary>Wires a control that joins the array; subclasses add their events.</summary>
        protected virtual void HookUpControlEvents(object o)
        {
        }

        protected bool BaseCanExtend(object target)
        {
            return GetControlInstanceType().IsInstanceOfType(target);
        }

        /// <summary>The control's Index, or -1 for a control that is not in the array.</summary>
        protected short BaseGetIndex(object o)
        {
            return indices.Contains(o) ? (short)indices[o] : (short)-1;
        }

        /// <summary>
        /// Puts the control at Index; a control that joins the array has its events hooked up.
        /// </summary>
        protected void BaseSetIndex(object o, short Index, bool fIsDynamic = false)
        {
            bool joins = !indices.Contains(o);
            if (!joins)
            {
                controls.Remove(indices[o]);
            }
            controls[Index] = o;
            indices[o] = Index;
            if (joins)
            {
                HookUpControlEvents(o);
            }
        }

        protected bool BaseShouldSerializeIndex(object o)
        {
            return indices.Contains(o);
        }

        /// <summary>Takes the control out of the array, and the array's handlers off its events.</summary>
        protected void BaseResetIndex(object o)
        {
            if (indices.Contains(o))
            {
                controls.Remove(indices[o]);
                indices.Remove(o);
                UnhookControlEvents(o);
            }
        }

        /// <summary>Removes from each event of the control the handlers the subclass hooked up (its private methods).</summary>
        private void UnhookControlEvents(object o)
        {
            foreach (EventInfo controlEvent in GetControlInstanceType().GetEvents(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Delegate handler = Delegate.CreateDelegate(controlEvent.EventHandlerType, this, method, false);
                    if (handler != null)
                    {
                        controlEvent.RemoveEventHandler(o, handler);
                    }
                }
            }
        }

        protected object BaseGetItem(short Index)
        {
            return controls[Index];
        }
    }
}
