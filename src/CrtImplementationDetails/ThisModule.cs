namespace CrtImplementationDetails;

/// <summary>
/// Marker type whose Module is this module, for resolving its method tokens.
/// </summary>
internal class ThisModule
{
}
