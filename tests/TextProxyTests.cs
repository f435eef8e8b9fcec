/*
 * Tests for proxies over native text objects. Each creator in Creators is checked to keep the
 * pointer it was given, to free an owned object once however often Dispose runs, and to leave an
 * object it does not own alone. Host.Blocks() counts taken before and after each step are the
 * measure. Recording subclasses capture the pointer their cleanup override sees. Finalization
 * tests drop proxies through non-inlined helpers, and they reset host state in try/finally so
 * later tests start from the original state.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB;
using Xunit;

/// <summary>
/// Text proxies over native text objects, made through the module's creators, and TextRangeProxy.
/// </summary>
public unsafe class TextProxyTests
{
    /// <summary>
    /// Each creator takes a raw address and an owned flag, and tests loop over all five so every
    /// proxy kind gets the same checks. Index 0 builds a TextNoteProxy and index 1 a
    /// TextElementProxy, which the finalization tests pick by position.
    /// </summary>
    private static readonly Func<IntPtr, bool, object>[] Creators =
    {
        (p, owned) => Module1.TextNoteProxy_TextNote_Creator((TextNote*)p, owned),
        (p, owned) => Module1.TextElementProxy_TextElement_Creator((TextElement*)p, owned),
        (p, owned) => Module1.TextNoteTypeProxy_TextNoteAttributes_Creator((TextNoteAttributes*)p, owned),
        (p, owned) => Module1.TextElementTypeProxy_TextElementAttributes_Creator((TextElementAttributes*)p, owned),
        (p, owned) => Module1.AnnotationLabelProxy_TagNote_Creator((TagNote*)p, owned),
    };

    /// <summary>
    /// A TextRangeProxy that owns the given range, as a derived proxy sets it.
    /// </summary>
    private sealed class OwnedRange : TextRangeProxy
    {
        internal OwnedRange(void* range)
        {
            // Sets the owned field directly, so this range is owned without a constructor that
            // takes an owned flag.
            m_pOwnedObject = (TextRange*)range;
        }
    }

    private sealed class RecordingNote : TextNoteProxy
    {
        internal IntPtr SeenByCleanup;

        internal RecordingNote(void* note) : base((TextNote*)note, true)
        {
        }

        internal override void ReleaseUnmanagedResources(bool disposing)
        {
            // Captures the pointer still held when the override runs; the dispose test expects it
            // to equal the allocation, so derived cleanup must run before the base free clears it.
            SeenByCleanup = (IntPtr)getNativeObject();
        }
    }

    private sealed class RecordingLabel : AnnotationLabelProxy
    {
        internal IntPtr SeenByCleanup;

        internal RecordingLabel(void* label) : base((TagNote*)label, true)
        {
        }

        internal override void ReleaseUnmanagedResources(bool disposing)
        {
            SeenByCleanup = (IntPtr)getNativeObject();
        }
    }

    private sealed class RecordingElement : TextElementProxy
    {
        internal IntPtr SeenByCleanup;

        internal RecordingElement(void* element) : base((TextElement*)element, true)
        {
        }

        internal override void ReleaseUnmanagedResources(bool disposing)
        {
            SeenByCleanup = (IntPtr)getNativeObject();
        }
    }

    [Fact]
    public void CreatorsWrapTheObjectAndAnOwnedOneIsFreedOnce()
    {
        foreach (Func<IntPtr, bool, object> create in Creators)
        {
            long before = Host.Blocks();
            void* native = Module1.@new(8);
            ElementProxy proxy = (ElementProxy)create((IntPtr)native, true);
            Assert.True(proxy.getNativeObject() == native);
            proxy.Dispose();
            // The count is back to its starting value, so the first Dispose freed the owned
            // object.
            Assert.Equal(before, Host.Blocks());
            // A second free would abort the process.
            proxy.Dispose();
            // After the repeated Dispose the pointer reads null and no further free was attempted.
            Assert.True(proxy.getNativeObject() == null);
        }
    }

    [Fact]
    public void ANotOwnedObjectIsNeverFreed()
    {
        foreach (Func<IntPtr, bool, object> create in Creators)
        {
            void* native = Module1.@new(8);
            long before = Host.Blocks();
            ((ElementProxy)create((IntPtr)native, false)).Dispose();
            // Also leaves an unreferenced non-owned proxy behind, so its finalization is covered
            // by the same count check.
            DropProxy(create, (IntPtr)native, false);
            Assert.Equal(before, Host.Blocks());
            // Neither proxy owns the block, so the test frees it itself.
            Module1.delete(native);
        }

        void* note = Module1.@new(8);
        long held = Host.Blocks();
        // The constructor without an owned flag is expected not to free the note.
        new TextNoteProxy((TextNote*)note).Dispose();
        Assert.Equal(held, Host.Blocks());
        Module1.delete(note);
    }

    [Fact]
    public void DisposeChainsRunDerivedCleanupThenTheBaseFree()
    {
        long before = Host.Blocks();
        void* note = Module1.@new(8), label = Module1.@new(8), element = Module1.@new(8);
        RecordingNote noteProxy = new RecordingNote(note);
        RecordingLabel labelProxy = new RecordingLabel(label);
        RecordingElement elementProxy = new RecordingElement(element);
        noteProxy.Dispose();
        labelProxy.Dispose();
        elementProxy.Dispose();
        Assert.True(noteProxy.SeenByCleanup == (IntPtr)note);
        Assert.True(labelProxy.SeenByCleanup == (IntPtr)label);
        Assert.True(elementProxy.SeenByCleanup == (IntPtr)element);
        // All three base frees ran, since the count returns to where it started.
        Assert.Equal(before, Host.Blocks());
    }

    [Fact]
    public void TextRangeProxyFreesItsRangeOnce()
    {
        long before = Host.Blocks();
        OwnedRange range = new OwnedRange(Module1.@new(8));
        range.Dispose();
        range.Dispose();
        Assert.True(range.getNativeObjectAsTextRange() == null);
        Assert.Equal(before, Host.Blocks());
    }

    [Fact]
    public void FinalizationHandsOwnedObjectsToTheRunningApplicationsHospice()
    {
        // With the application flagged as running, finalized proxies are expected to hand owned
        // objects to a hospice rather than free them. HostEmptyHospice returns how many entries it
        // drained, here 2, after which the count matches the start.
        Host.HostSetApplicationRunning(1);
        try
        {
            long before = Host.Blocks();
            DropProxy(Creators[0], (IntPtr)Module1.@new(8), true);
            DropRange((IntPtr)Module1.@new(8));
            Host.Blocks();
            Assert.Equal(2, Host.HostEmptyHospice());
            Assert.Equal(before, Host.Blocks());

            OwnedRange range = new OwnedRange(Module1.@new(8));
            // Calling ReleaseUnmanagedResources(false) directly takes the finalizer path: the
            // pointer is cleared and one hospice entry is added.
            range.ReleaseUnmanagedResources(false);
            Assert.True(range.getNativeObjectAsTextRange() == null);
            Assert.Equal(1, Host.HostEmptyHospice());
        }
        finally
        {
            // Reset in finally so a failed assertion does not leave later tests with the
            // application flagged as running.
            Host.HostSetApplicationRunning(0);
        }
    }

    [Fact]
    public void FinalizationWithoutApplicationDeletesOnlyWhereThatIsSafe()
    {
        long before = Host.Blocks();
        DropProxy(Creators[1], (IntPtr)Module1.@new(8), true);
        DropRange((IntPtr)Module1.@new(8));
        Assert.Equal(before, Host.Blocks());

        void* element = Module1.@new(8), range = Module1.@new(8);
        // Saved for the finally block. With it at 0, neither the element nor the range is expected
        // to be freed (count is before + 2) or queued (hospice stays empty), so the test deletes
        // both at the end.
        uint reason = Module1.__scrt_native_dllmain_reason;
        Module1.__scrt_native_dllmain_reason = 0;
        try
        {
            DropProxy(Creators[1], (IntPtr)element, true);
            OwnedRange rangeProxy = new OwnedRange(range);
            rangeProxy.ReleaseUnmanagedResources(false);
            Assert.True(rangeProxy.getNativeObjectAsTextRange() == null);
            Assert.Equal(before + 2, Host.Blocks());
        }
        finally
        {
            Module1.__scrt_native_dllmain_reason = reason;
        }

        Assert.Equal(0, Host.HostEmptyHospice());
        Module1.delete(element);
        Module1.delete(range);
    }

    /// <summary>
    /// NoInlining keeps the new proxy's only reference inside this frame, so once it returns
    /// nothing in the caller roots the proxy and it can be finalized.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void DropProxy(Func<IntPtr, bool, object> create, IntPtr native, bool owned)
    {
        create(native, owned);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void DropRange(IntPtr range)
    {
        // The proxy is discarded at once, leaving its range to finalization.
        new OwnedRange((void*)range);
    }
}
