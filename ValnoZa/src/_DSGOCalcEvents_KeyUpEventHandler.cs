/*
 * Handler for the calculator's KeyUp event, receiving the key code and Shift value.
 */
namespace ValnoZa
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DSGOCalcEvents_KeyUpEventHandler(short KeyCode, short Shift);
}
