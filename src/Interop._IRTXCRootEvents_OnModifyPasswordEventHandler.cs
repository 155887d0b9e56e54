/*
 * Delegate type matching OnModifyPassword, carrying one RTXC_MODIFY_PWD_RESULT value.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCRootEvents_OnModifyPasswordEventHandler([In] RTXC_MODIFY_PWD_RESULT Result);
}
