/*
 * Delegate type matching OnMessageCountChange, passing the new count as an int.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCSessionEvents_OnMessageCountChangeEventHandler([In] int MsgCount);
}
