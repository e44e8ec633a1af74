/*
 * Handler signature for the date control's Change event, which takes no arguments.
 */
namespace ValnoZa
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DSGODateEvents_ChangeEventHandler();
}
