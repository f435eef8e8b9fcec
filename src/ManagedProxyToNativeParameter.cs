/// <summary>
/// What a conversion to native does with a null proxy: the default throws, Null0 writes a null pointer.
/// </summary>
internal enum ManagedProxyToNativeOption
{
	ThrowOnNull,
	Null0
}

/// <summary>
/// Names the argument being converted and how a null proxy is handled; ToString is the message of
/// the exception thrown for a null argument.
/// </summary>
internal class ManagedProxyToNativeParameter
{
	public ManagedProxyToNativeOption Option { get; }

	public string ArgName { get; }

	public ManagedProxyToNativeParameter(string argName, ManagedProxyToNativeOption option)
	{
		ArgName = argName;
		Option = option;
	}

	public override string ToString()
	{
		return "The input argument \"" + ArgName + "\" may not be null.";
	}
}
