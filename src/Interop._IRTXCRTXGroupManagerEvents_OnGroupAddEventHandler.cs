/*
 * Delegate type matching OnGroupAdd; ComVisible(false) hides it from COM callers.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCRTXGroupManagerEvents_OnGroupAddEventHandler([In, MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
}
