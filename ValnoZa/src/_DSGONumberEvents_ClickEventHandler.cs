/*
 * Handler signature for the number control's Click event, which takes no arguments.
 */
namespace ValnoZa
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DSGONumberEvents_ClickEventHandler();
}
