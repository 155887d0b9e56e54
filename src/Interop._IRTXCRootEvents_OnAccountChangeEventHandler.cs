/*
 * Delegate type matching OnAccountChange, which carries no arguments at all.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCRootEvents_OnAccountChangeEventHandler();
}
