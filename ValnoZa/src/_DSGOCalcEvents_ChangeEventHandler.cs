/*
 * Handler signature for the calculator control's Change event, which takes no arguments.
 */
namespace ValnoZa
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DSGOCalcEvents_ChangeEventHandler();
}
