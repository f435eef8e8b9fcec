namespace Autodesk.Revit.Proxy.Exceptions;

/// <summary>
/// Where an exception was raised: source file, line and function.
/// </summary>
internal class FunctionIdProxy
{
	public string File { get; }

	public int Line { get; }

	public string Function { get; }

	public FunctionIdProxy(string file, int line, string function)
	{
		File = file;
		Line = line;
		Function = function;
	}

	public override string ToString()
	{
		return Function + " (" + File + ", line " + Line + ")";
	}
}
