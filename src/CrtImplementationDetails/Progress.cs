namespace CrtImplementationDetails;

/// <summary>
/// How far one stage of loading or unloading has got; the default is not started.
/// </summary>
internal enum Progress
{
	NotStarted,
	Started,
	Finished
}
