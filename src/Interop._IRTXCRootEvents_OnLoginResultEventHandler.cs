/*
 * Delegate type matching OnLoginResult, carrying a single RTXC_LOGIN_RESULT value.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCRootEvents_OnLoginResultEventHandler([In] RTXC_LOGIN_RESULT Result);
}
