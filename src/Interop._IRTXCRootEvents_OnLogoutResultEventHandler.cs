/*
 * Delegate type matching OnLogoutResult, carrying one RTXC_RESULT value.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCRootEvents_OnLogoutResultEventHandler([In] RTXC_RESULT Result);
}
