/*
 * Delegate type matching OnStateChange, passing one RTXC_SESSION_STATE value.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCSessionEvents_OnStateChangeEventHandler([In] RTXC_SESSION_STATE State);
}
