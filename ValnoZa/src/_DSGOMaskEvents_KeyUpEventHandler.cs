/*
 * Handler for the mask control's KeyUp event, receiving the key code and Shift value.
 */
namespace ValnoZa
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DSGOMaskEvents_KeyUpEventHandler(short KeyCode, short Shift);
}
