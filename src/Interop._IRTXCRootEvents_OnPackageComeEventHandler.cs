/*
 * Delegate type matching OnPackageCome, passing its Reserved int through unchanged.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCRootEvents_OnPackageComeEventHandler([In] int Reserved);
}
