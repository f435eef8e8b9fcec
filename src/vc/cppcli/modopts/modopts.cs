/*
 * Four empty marker classes, each with nothing but a public parameterless constructor.
 */
namespace vc.cppcli.modopts;

internal class IsChar8_t
{
	public IsChar8_t()
	{
	}
}
internal class IsChar16_t
{
	public IsChar16_t()
	{
	}
}
internal class IsChar32_t
{
	public IsChar32_t()
	{
	}
}
internal class ThisPointer
{
	public ThisPointer()
	{
	}
}
