/*
 * Delegate type matching OnMyPresenceChange: a result code paired with an RTX_PRESENCE.
 */
namespace RTXCAPILib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IRTXCRootEvents_OnMyPresenceChangeEventHandler([In] RTXC_RESULT Result, [In] RTX_PRESENCE RTXPresence);
}
