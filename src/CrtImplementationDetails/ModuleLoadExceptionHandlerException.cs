using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails;

/// <summary>
/// Thrown when releasing a failed load fails again; carries the load's exception as the inner one
/// and the release's as NestedException, so neither cause is lost.
/// </summary>
[Serializable]
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
	public System.Exception NestedException { get; }

	protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}

	public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
		: base(message, innerException)
	{
		NestedException = nestedException;
	}
}
