/*
 * Implements the collection-events interface but declares no handlers; it carries only an integer
 * cookie, zeroed at construction.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RTXCAPILib
{
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRTXCExtGroupCollectionEvents_SinkHelper : _IRTXCExtGroupCollectionEvents
	{
		public int m_dwCookie;

		internal _IRTXCExtGroupCollectionEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}
}
