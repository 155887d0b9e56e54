/*
 * Delegate type matching OnQuerySessionInfoComplete: a session reference plus its int Cookie.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCSessionManagerEvents_OnQuerySessionInfoCompleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] RTXCSession Session, [In] int Cookie);
}
