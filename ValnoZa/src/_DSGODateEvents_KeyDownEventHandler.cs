/*
 * Handler for the date control's KeyDown event, receiving the key code and Shift value.
 */
namespace ValnoZa
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DSGODateEvents_KeyDownEventHandler(short KeyCode, short Shift);
}
