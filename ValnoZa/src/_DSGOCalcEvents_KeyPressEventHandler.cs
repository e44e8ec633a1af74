/*
 * Handler for the calculator's KeyPress event; ref lets the handler replace the key.
 */
namespace ValnoZa
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DSGOCalcEvents_KeyPressEventHandler(ref short KeyAscii);
}
