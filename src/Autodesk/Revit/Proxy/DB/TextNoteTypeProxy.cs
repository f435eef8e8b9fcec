/*
 * Wraps native TextNoteAttributes as a text element type proxy, casting the pointer and passing
 * the owned flag unchanged to the base.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB;

internal class TextNoteTypeProxy : TextElementTypeProxy
{
	internal unsafe TextNoteTypeProxy(TextNoteAttributes* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		: base((TextElementAttributes*)@object, owned)
	{
	}

	internal unsafe TextNoteTypeProxy(TextNoteAttributes* @object)
		: base((TextElementAttributes*)@object)
	{
	}
}
