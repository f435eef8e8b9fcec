/*
 * An element proxy for native text element attributes, which it leaves unowned unless owned is
 * passed as true.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB;

internal class TextElementTypeProxy : ElementProxy
{
	internal unsafe TextElementTypeProxy(TextElementAttributes* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		: base(@object, owned)
	{
	}

	internal unsafe TextElementTypeProxy(TextElementAttributes* @object)
		: base(@object)
	{
	}
}
