/*
 * Provides a hidden COM event sink that declares no handler methods of its own and carries only a
 * cookie field, which starts at zero.
 */
namespace RTXCAPILib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRTXCEventCenterEvents_SinkHelper : _IRTXCEventCenterEvents
    {
        public int m_dwCookie;

        internal _IRTXCEventCenterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
