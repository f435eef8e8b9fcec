/*
 * An exception type with no message or state, offering only a default constructor and the
 * serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails;

[Serializable]
internal class OpenMPWithMultipleAppdomainsException : System.Exception
{
	protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}

	public OpenMPWithMultipleAppdomainsException()
	{
	}
}
