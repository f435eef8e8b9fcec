using System;
using System.Runtime.InteropServices;
using Xunit;

// The module's state is process-wide, so its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host stand-in's own controls: its heap count, its application and its hospice.
/// </summary>
internal static class Host
{
    [DllImport("HostNative")]
    private static extern long HostHeapBlocks();

    [DllImport("HostNative")]
    internal static extern void HostSetApplicationRunning(int running);

    [DllImport("HostNative")]
    internal static extern long HostEmptyHospice();

    /// <summary>
    /// Text on the host's heap, as the host's values own it.
    /// </summary>
    internal static unsafe char* Text(string text)
    {
        char* chars = (char*)Module1.@new((ulong)(text.Length + 1) * 2);
        text.AsSpan().CopyTo(new Span<char>(chars, text.Length));
        chars[text.Length] = '\0';
        return chars;
    }

    /// <summary>
    /// Live blocks of the host's heap, once every pending finalizer has run.
    /// </summary>
    internal static long Blocks()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        return HostHeapBlocks();
    }
}
