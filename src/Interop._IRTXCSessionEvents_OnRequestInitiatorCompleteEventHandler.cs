/*
 * Delegate type matching OnRequestInitiatorComplete, passing its raw int result code.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCSessionEvents_OnRequestInitiatorCompleteEventHandler([In] int nResult);
}
