/*
 * A repeatable assembly-level attribute whose constructor takes one string and keeps nothing.
 */
using System;

namespace vc.cppcli.attributes.e;

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
internal class CppInlineNamespaceAttribute : Attribute
{
	public CppInlineNamespaceAttribute(string A_0)
	{
	}
}
