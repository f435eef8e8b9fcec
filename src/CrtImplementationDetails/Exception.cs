/*
 * An internal exception type that adds no state. Its constructors pass the message, inner
 * exception or serialization data straight to System.Exception.
 */
using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails;

[Serializable]
internal class Exception : System.Exception
{
	protected Exception(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}

	public Exception(string message, System.Exception innerException)
		: base(message, innerException)
	{
	}

	public Exception(string message)
		: base(message)
	{
	}
}
