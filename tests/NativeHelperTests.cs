/*
 * Checks Module1's native helpers one group at a time. The groups are allocation paths measured
 * with Host.Blocks, overflow checks on element counts, pointer utilities, strings and the string
 * manager, BSTR and VARIANT copies, critical sections and HRESULTs, handle ownership, and the
 * release of native values. Each test works on its own stack or heap memory. Where heap counts are
 * compared, every block taken must be given back before the final check.
 */
using System;
using Xunit;

/// <summary>
/// Module1's native storage, string and Win32/COM helpers, and the native values it releases.
/// </summary>
public unsafe class NativeHelperTests
{
    [Fact]
    public void StorageIsTakenAndGivenBackByTheSameSizedPath()
    {
        // A zero size returns null without taking a heap block.
        Assert.True(Module1.AllocateStorage(0) == null);
        long before = Host.Blocks();
        void* small = Module1.AllocateStorage(4095);
        // Each block is given back with the size it was taken with. Only the 4096-byte block is
        // checked for 32-byte alignment.
        void* large = Module1.AllocateStorage(4096);
        Assert.Equal(0ul, (ulong)large % 32);
        Assert.Equal(before + 2, Host.Blocks());
        Module1.Deallocate((std.sf*)null, (sbyte*)small, 4095);
        Module1.Deallocate((std.sf*)null, (sbyte*)large, 4096);
        Assert.Equal(before, Host.Blocks());

        char* wide = Module1.AllocateChars((std.sq*)null, 2048);
        // 2048 characters are given back by a capacity of 2047, one less than the number taken.
        Module1.DeallocateForCapacity((std.sq*)null, wide, 2047);
        ulong capacity = 15;
        // The capacity is read and written through the pointer. A request of 15 comes back as 15.
        sbyte* narrow = Module1.AllocateNarrowBuffer(null, &capacity);
        Assert.Equal(15ul, capacity);
        Module1.DeallocateForCapacity((std.sf*)null, narrow, capacity);
        Module1.FreeBuffer(Module1.AllocBuffer(64));
        Module1.delete(Module1.AllocateBytes(8));
        Assert.Equal(before, Host.Blocks());

        std.atj* aligned = Module1.Allocate((crs.atl*)null, 48);
        // The 48-byte block is 16-byte aligned.
        Assert.Equal(0ul, (ulong)aligned % 16);
        Module1.Deallocate((crs.atl*)null, aligned, 48);
    }

    [Fact]
    public void CountsOverTheSignedMaximumAreRefused()
    {
        // Five wide characters take 10 bytes, at 2 bytes each.
        Assert.Equal(10ul, Module1.GetWideByteCount(5));
        // One past long.MaxValue. Each count path refuses it with OverflowException.
        ulong oversized = (ulong)long.MaxValue + 1;
        Assert.Throws<OverflowException>(() => Module1.GetWideByteCount(oversized));
        // The pointer results are cast to IntPtr because a pointer cannot be boxed to object,
        // which the lambda's result type requires.
        Assert.Throws<OverflowException>(() => (IntPtr)Module1.AllocateChars((std.sq*)null, oversized));
        ulong* count = stackalloc ulong[1] { oversized };
        Assert.Throws<OverflowException>(() => (IntPtr)Module1.AllocateForCount((std.sq*)null, count));
    }

    [Fact]
    public void PointersAreCopiedSwappedAndCompared()
    {
        long* from = stackalloc long[] { 1, 2, 3 };
        long* to = stackalloc long[3];
        Module1.CopyPointers(to, from, 3);
        Assert.Equal(3, to[2]);
        // Copying into overlapping memory one element ahead gives 1, 1, 2, so each source value is
        // read before it is overwritten.
        Module1.CopyPointers(from + 1, from, 2, false);
        Assert.Equal(new long[] { 1, 1, 2 }, new[] { from[0], from[1], from[2] });

        double a = 1, b = 2;
        double* left = &a, right = &b;
        Module1.Swap(&left, &right);
        Assert.True(left == &b && right == &a);

        ulong one = 1, otherOne = 1, two = 2;
        // For equal values both MinOf and MaxOf return their first argument.
        Assert.True(Module1.MinOf(&one, &otherOne) == &one);
        Assert.True(Module1.MaxOf(&one, &otherOne) == &one);
        Assert.True(Module1.MinOf(&two, &one) == &one);
        Assert.True(Module1.MaxOf(&one, &two) == &two);
        uint small = 3, large = 4;
        Assert.True(Module1.MinOf(&large, &small) == &small);
    }

    [Fact]
    public void StringsAndTheStringManager()
    {
        AString text;
        Module1.ConstructAString(&text, "Room 101");
        Assert.Equal("Room 101", new string(Module1.GetAStringChars(&text)));
        Module1.DestroyAString(&text);

        // Detaching and then initialising the manager again restores the nil string data's link to
        // it.
        Module1.DetachStringManager();
        Module1.InitializeStringManager();
        fixed (ATL.CNilStringData* nil = &Module1.nilStringData)
        {
            Assert.True(*(long*)nil == (long)Module1.GetStringManager());
        }
    }

    [Fact]
    public void BStrAndVariantCopies()
    {
        long bstr = 0;
        // A zero BSTR counts as empty, and copying it gives null.
        Assert.True(Module1.IsEmptyBStr((ATL.CComBSTR*)&bstr));
        Assert.True(Module1.CopyBStr((ATL.CComBSTR*)&bstr) == null);

        // Three bytes with a zero in the middle. The copy keeps the full byte length, embedded
        // zero included.
        sbyte* bytes = stackalloc sbyte[] { 65, 0, 66 };
        bstr = (long)Module1.SysAllocStringByteLen(bytes, 3);
        Assert.False(Module1.IsEmptyBStr((ATL.CComBSTR*)&bstr));
        char* copy = Module1.CopyBStr((ATL.CComBSTR*)&bstr);
        // The copy is a new allocation, not the same pointer.
        Assert.True(copy != (char*)bstr);
        Assert.Equal(3u, Module1.SysStringByteLen(copy));
        Assert.Equal(new sbyte[] { 65, 0, 66 }, new ReadOnlySpan<sbyte>(copy, 3).ToArray());

        // The VARIANT is three words. Type 8 is VT_BSTR, and the second word holds the BSTR.
        long* source = stackalloc long[3] { 8, bstr, 0 };
        long* target = stackalloc long[3];
        Assert.Equal(0, Module1.CopyVariantTo((ATL.CComVariant*)target, (tagVARIANT*)source));
        Assert.Equal(8, target[0]);
        // CopyVariantTo returns S_OK and makes the target hold its own BSTR copy of the same byte
        // length.
        Assert.NotEqual(bstr, target[1]);
        Assert.Equal(3u, Module1.SysStringByteLen((char*)target[1]));
    }

    [Fact]
    public void CriticalSectionsStartOrReportTheLastErrorAsHResult()
    {
        ATL.CComCriticalSection section;
        Assert.Equal(0, Module1.InitCriticalSection(&section));
        DiscardedObjectsHospice.CriticalBlock block;
        Module1.ConstructCriticalBlock(&block, (_RTL_CRITICAL_SECTION*)&section);
        // The block keeps a pointer to the section in its first word.
        Assert.True(*(long*)&block == (long)&section);
        Module1.DestroyCriticalBlock(&block);
        Assert.Equal(0, Module1.TermCriticalSection(&section));

        // A null section gives E_INVALIDARG.
        Assert.Equal(unchecked((int)0x80070057), Module1.InitCriticalSection(null));
        // Win32 codes map to 0x80070000 combined with the code. Zero stays 0, and values that
        // already have the high bit set pass through unchanged.
        Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5));
        Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0));
        Assert.Equal(unchecked((int)0x80004005), Module1.HRESULT_FROM_WIN32(0x80004005));
    }

    [Fact]
    public void HandlesMoveToOneOwner()
    {
        long first = 0, second = 0;
        Module1.AttachHandle((ATL.CHandle*)&first, (void*)0x44);
        // Assign moves the handle: the source is zeroed and the destination holds 0x44.
        Module1.Assign((ATL.CHandle*)&second, (ATL.CHandle*)&first);
        Assert.Equal(0, first);
        Assert.Equal(0x44, second);
        // Detach returns the handle and leaves the owner empty.
        Assert.True(Module1.DetachHandle((ATL.CHandle*)&second) == (void*)0x44);
        Assert.Equal(0, second);
    }

    [Fact]
    public void LinksAndRuntimeClassesLeadToWhatTheyHold()
    {
        // The link's first word points at the target, and both overloads return that pointer.
        long target = 7, link = (long)&target;
        Assert.True(Module1.ResolveProxyLink((er*)&link) == (he*)&target);
        Assert.True(Module1.ResolveProxyLink((eq*)&link) == (hg*)&target);

        // A runtime class's first word points at its base. Zero means there is no base, which
        // gives null.
        long baseClass = 0, derived = (long)&baseClass;
        Assert.True(Module1.GetBaseClass((ARuntimeClass*)&derived) == (ARuntimeClass*)&baseClass);
        Assert.True(Module1.GetBaseClass((ARuntimeClass*)&baseClass) == null);
    }

    [Fact]
    public void NativeValuesAreReleasedOrShared()
    {
        long before = Host.Blocks();
        // The ForgeTypeId's first word points at a host string. Release frees it and zeroes the
        // word.
        long typeId = (long)Host.Text("spec:length");
        ForgeTypeId.Release((ForgeTypeId*)&typeId);
        Assert.Equal(0, typeId);

        // An exception_ptr is two words, the object and a shared count, and the count starts here
        // at 2 for two copies.
        long* count = (long*)Module1.@new(8);
        *count = 2;
        long* exception = stackalloc long[2] { (long)Module1.@new(16), (long)count };
        long* other = stackalloc long[2] { exception[0], (long)count };
        // Destroying one copy clears both of its words and takes the count down to 1.
        std.exception_ptr.Destroy((std.exception_ptr*)exception);
        Assert.Equal(new long[] { 0, 0 }, new[] { exception[0], exception[1] });
        Assert.Equal(1, *count);
        // Destroying the last copy releases both blocks, as the heap check after the exceptions
        // shows.
        std.exception_ptr.Destroy((std.exception_ptr*)other);

        long message = (long)Host.Text("The server is out of disk space.");
        // DestroyException frees the message string and zeroes the pointer to it.
        Module1.DestroyException((RevitServerLowDiskSpaceNativeException*)&message);
        Assert.Equal(0, message);
        message = (long)Host.Text("The central model is missing.");
        Module1.DestroyException((CentralModelMissingException*)&message);
        Assert.Equal(before, Host.Blocks());
        // The two exception types report different error codes.
        Assert.NotEqual(Module1.GetErrorCode((RevitServerLowDiskSpaceNativeException*)null),
            Module1.GetErrorCode((CentralModelMissingException*)null));

        uint* state = stackalloc uint[2] { 1, 0 };
        // The token starts at -1. Assigning from the shared state copies its pointer and raises
        // the count in the state from 1 to 2.
        long shared = (long)state, token = -1;
        Module1.Assign((std.stop_token*)&token, (std.stop_token*)&shared);
        Assert.Equal(shared, token);
        Assert.Equal(2u, *state);
        shared = 0;
        // Assigning an empty token clears the destination, and the old state's count reads 2
        // afterwards.
        Module1.Assign((std.stop_token*)&token, (std.stop_token*)&shared);
        Assert.Equal(0, token);
        Assert.Equal(2u, *state);

        int referenceCount = 5;
        // Construction sets the count to 0, whatever value the memory held before.
        Module1.ConstructReferenceCount((ThreadSafeReferenceCount*)&referenceCount, null);
        Assert.Equal(0, referenceCount);
    }
}
