/*
 * Delegate type matching OnGroupRemove; ComVisible(false) keeps it out of COM's view.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCRTXGroupManagerEvents_OnGroupRemoveEventHandler([In, MarshalAs(UnmanagedType.Interface)] RTXCRTXGroup RTXCRTXGroup);
}
