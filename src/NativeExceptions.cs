/*
 * Gives managed code fixed-size native layouts for the host's exception objects, so pointers to
 * them can be named and passed without exposing their contents. ApplicationException is one
 * eight-byte block. Every other struct here holds that block as its only field and declares the
 * same eight-byte size, so none adds data of its own and they differ only as types. Code holding a
 * pointer to any of them can therefore read the message pointer through the base layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The host's native exception: a pointer to its UTF-16 message, freed by DestroyApplicationException. Declared in the global namespace, so it wins over System.ApplicationException.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ApplicationException
{
	/// <summary>
	/// Private and read by no member here, the long reserves the eight bytes and gives the struct
	/// eight-byte alignment; the message pointer occupies exactly this slot.
	/// </summary>
	private long value;
}

// Each server and central-model exception keeps its ApplicationException base at offset zero.

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralFileCommunicationException
{
	/// <summary>
	/// The @ lets the keyword base serve as a field name. As the first field under sequential
	/// layout it shares its address with the struct, so a pointer to a
	/// CentralFileCommunicationException converts to a pointer to ApplicationException without any
	/// offset.
	/// </summary>
	private ApplicationException @base;
}

/// <summary>
/// Size = 8 equals the base's size; raising it would pad this struct beyond ApplicationException
/// and break the equal-size pattern the other exception types keep.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelAccessDeniedException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelAlreadyExistsException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelContentionException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelException
{
	/// <summary>
	/// Nothing in these layouts makes CentralModelException a base of the more specific
	/// central-model types around it; each of them wraps ApplicationException directly.
	/// </summary>
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelHasNewVersionException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleMergeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleOverwrittenException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleRelinquishException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleRollbackException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIncompatibleSTCWithoutSaveException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelIsOldVersionException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelMissingException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelVersionArchivedException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelVersionArchivedOnCheckoutElementsException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CentralModelVersionArchivedOnCheckoutWorksetsException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CheckoutElementsRequestTooLargeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct OutdatedDirectlyOpenedCentralException
{
	private ApplicationException @base;
}

/// <summary>
/// The server exception types that follow repeat the same one-field, eight-byte pattern; only the
/// type name tells them apart from the central-model ones.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerCollaborationNotAvailableNativeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerCommunicationNativeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerInternalNativeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerLowDiskSpaceNativeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerModelAlreadyExistsNativeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerModelNameBreaksConventionNativeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerNativeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerUnauthenticatedUserNativeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RevitServerUnauthorizedNativeException
{
	private ApplicationException @base;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ServerModelCorruptedException
{
	private ApplicationException @base;
}
