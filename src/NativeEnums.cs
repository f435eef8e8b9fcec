using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Holder of the native horizontal alignment; HorizontalTextAlignmentProxy keeps the same values.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct HorizontalTextAlignment
{
	internal enum Enum
	{
	}
}

/// <summary>
/// Holder of the native vertical alignment; VerticalTextAlignmentProxy keeps the same values.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct VerticalTextAlignment
{
	internal enum Enum
	{
	}
}

/// <summary>
/// Holder of the native leader attachment; LeaderAtachementProxy keeps the same values.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct LeaderAtachement
{
	internal enum Enum
	{
	}
}

/// <summary>
/// Holder of the native leader type; TextNoteLeaderTypesProxy keeps the same values.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct TextNoteLeaderTypes
{
	internal enum Enum
	{
	}
}

/// <summary>
/// Error codes of the native server and central-model exceptions; each name has its own value.
/// </summary>
internal enum Err
{
	eph = 1,
	enj,
	ekf,
	ejo,
	ekh,
	ejp,
	ekg,
	elc,
	ego,
	elh,
	eli,
	eln,
	ekj,
	ekk,
	ekd,
	ekc
}

/// <summary>
/// Native startup of the module; the default is not started.
/// </summary>
internal enum __scrt_native_startup_state
{
	uninitialized,
	initializing,
	initialized
}
