/*
 * An assembly-level attribute, usable many times, whose constructor ignores its string argument.
 */
using System;

namespace vc.cppcli.attributes.o;

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
internal class CppInlineNamespaceAttribute : Attribute
{
	public CppInlineNamespaceAttribute(string A_0)
	{
	}
}
