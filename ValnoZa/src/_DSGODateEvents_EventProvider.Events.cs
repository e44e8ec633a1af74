namespace ValnoZa
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _DSGODateEvents_Event, each handed to the add_ and remove_ methods of the
    /// other part of this class.
    /// </summary>
    internal sealed partial class _DSGODateEvents_EventProvider
    {
        event _DSGODateEvents_KeyPressEventHandler _DSGODateEvents_Event.KeyPress
        {
            add { add_KeyPress(value); }
            remove { remove_KeyPress(value); }
        }

        event _DSGODateEvents_KeyDownEventHandler _DSGODateEvents_Event.KeyDown
        {
            add { add_KeyDown(value); }
            remove { remove_KeyDown(value); }
        }

        event _DSGODateEvents_KeyUpEventHandler _DSGODateEvents_Event.KeyUp
        {
            add { add_KeyUp(value); }
            remove { remove_KeyUp(value); }
        }

        event _DSGODateEvents_ClickEventHandler _DSGODateEvents_Event.Click
        {
            add { add_Click(value); }
            remove { remove_Click(value); }
        }

        event _DSGODateEvents_ChangeEventHandler _DSGODateEvents_Event.Change
        {
            add { add_Change(value); }
            remove { remove_Change(value); }
        }
    }
}
