// Stand-in for Microsoft.VisualBasic.Compatibility.VB6.BaseOcxArray of the VB6 compatibility
// library: a control array keeps its controls by Index and hooks each one's events up through the
// subclass. Only the members that the arrays of this tree call.
using System;
using System.Collections;
using System.ComponentModel;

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
            BaseResetIndex(o);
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

        protected void BaseResetIndex(object o)
        {
            if (indices.Contains(o))
            {
                controls.Remove(indices[o]);
                indices.Remove(o);
            }
        }

        protected object BaseGetItem(short Index)
        {
            return controls[Index];
        }
    }
}
