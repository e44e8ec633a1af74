namespace ValnoZa
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _DSGONumberEvents_Event, each handed to the add_ and remove_ methods of the
    /// other part of this class.
    /// </summary>
    internal sealed partial class _DSGONumberEvents_EventProvider
    {
        event _DSGONumberEvents_KeyPressEventHandler _DSGONumberEvents_Event.KeyPress
        {
            add { add_KeyPress(value); }
            remove { remove_KeyPress(value); }
        }

        event _DSGONumberEvents_KeyDownEventHandler _DSGONumberEvents_Event.KeyDown
        {
            add { add_KeyDown(value); }
            remove { remove_KeyDown(value); }
        }

        event _DSGONumberEvents_KeyUpEventHandler _DSGONumberEvents_Event.KeyUp
        {
            add { add_KeyUp(value); }
            remove { remove_KeyUp(value); }
        }

        event _DSGONumberEvents_ClickEventHandler _DSGONumberEvents_Event.Click
        {
            add { add_Click(value); }
            remove { remove_Click(value); }
        }

        event _DSGONumberEvents_ChangeEventHandler _DSGONumberEvents_Event.Change
        {
            add { add_Change(value); }
            remove { remove_Change(value); }
        }
    }
}
