using System;

namespace Autodesk.Revit.Proxy.Exceptions;

/// <summary>
/// A null argument given to a conversion that does not accept one; the message names the function.
/// </summary>
internal class ArgumentNullExceptionProxy : ArgumentNullException
{
	public FunctionIdProxy FunctionId { get; }

	public ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message)
		: base(argName, message + " " + functionId)
	{
		FunctionId = functionId;
	}
}
