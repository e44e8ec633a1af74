/*
 * Handler signature for the mask control's Click event, which takes no arguments.
 */
namespace ValnoZa
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DSGOMaskEvents_ClickEventHandler();
}
