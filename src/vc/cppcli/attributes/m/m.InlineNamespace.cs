/*
 * A repeatable assembly-level attribute whose constructor takes one string and keeps nothing.
 */
using System;

namespace vc.cppcli.attributes.m;

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
internal class CppInlineNamespaceAttribute : Attribute
{
	public CppInlineNamespaceAttribute(string A_0)
	{
	}
}
