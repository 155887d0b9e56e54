/*
 * Delegate type matching OnSessionAdd; ComVisible(false) keeps it hidden from COM.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCSessionManagerEvents_OnSessionAddEventHandler([In, MarshalAs(UnmanagedType.Interface)] RTXCSession Session);
}
