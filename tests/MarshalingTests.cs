/*
 * Checks Module1's conversions between managed proxies and native values by building native memory
 * by hand and reading back the exact words the conversions write. Scalars, strings and enums go
 * through both overload sets, those with and those without a trailing tag argument. Object proxies
 * convert to the pointer they wrap, and null proxies are run through the shared NullConversions
 * table once for each ManagedProxyToNativeParameter setting. Tests that hand over heap ownership
 * compare Host.Blocks before and after, so every block they take must be freed by the end for the
 * counts to match. Native arrays use NativeArray's first, last and end layout.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

/// <summary>
/// Module1's Marshal and Convert methods between proxies and native values.
/// </summary>
public unsafe class MarshalingTests
{
    /// <summary>
    /// A native array of count elements of the given size: first, last and end pointers.
    /// </summary>
    private static long* NativeArray(int count, int elementSize)
    {
        // The header is three 8-byte pointers in 24 bytes: the first element, one past the last
        // element, and the end of storage.
        long* array = (long*)Module1.@new(24);
        byte* first = (byte*)Module1.@new((ulong)(count * elementSize));
        array[0] = (long)first;
        // Last and end both point one past the final element, so size equals capacity. For
        // example, count 3 with size 8 sets both to first + 24, and count 0 sets all three to
        // first, which reads as an empty array.
        array[1] = array[2] = (long)(first + count * elementSize);
        return array;
    }

    [Fact]
    public void ScalarsStringsAndEnumsCrossBothWaysInBothOverloadSets()
    {
        // A byte of 2 rather than 1 checks that any nonzero native byte reads back as true.
        byte raw = 2;
        bool flag = false;
        Module1.MarshalBoolToManaged((bool*)&raw, ref flag);
        Assert.True(flag);
        raw = 0;
        Module1.MarshalBoolToManaged((bool*)&raw, ref flag, default(_api_proxytype_tag_implicit));
        Assert.False(flag);
        flag = true;
        // The null argument is the conversion parameter, which scalar conversions are given but
        // these calls leave unset. True is written as the byte 1.
        Module1.MarshalBoolToNative(ref flag, (bool*)&raw, null);
        Assert.Equal(1, raw);
        flag = false;
        Module1.MarshalBoolToNative(ref flag, (bool*)&raw, null, default(_api_proxytype_tag_implicit));
        Assert.Equal(0, raw);

        int nativeInt = 7, managedInt = 0;
        Module1.MarshalIntToManaged(&nativeInt, ref managedInt);
        Assert.Equal(7, managedInt);
        // A negative value checks that the sign survives the copy.
        nativeInt = -3;
        Module1.MarshalIntToManaged(&nativeInt, ref managedInt, default(_api_proxytype_tag_implicit));
        Assert.Equal(-3, managedInt);

        double nativeDouble = 2.5, managedDouble = 0;
        Module1.MarshalDoubleToManaged(&nativeDouble, ref managedDouble);
        Assert.Equal(2.5, managedDouble);
        nativeDouble = -0.125;
        Module1.MarshalDoubleToManaged(&nativeDouble, ref managedDouble, default(_api_proxytype_tag_implicit));
        Assert.Equal(-0.125, managedDouble);
        managedDouble = 9.75;
        Module1.MarshalDoubleToNative(ref managedDouble, &nativeDouble, null);
        Assert.Equal(9.75, nativeDouble);
        // 1e300 lies far outside float range, so it would not compare equal had the value been
        // narrowed on the way.
        managedDouble = 1e300;
        Module1.MarshalDoubleToNative(ref managedDouble, &nativeDouble, null, default(_api_proxytype_tag_implicit));
        Assert.Equal(1e300, nativeDouble);

        // The native string starts zeroed and is filled by the conversion. It is destroyed once,
        // after both round trips.
        AString nativeString = default;
        // The accented letters and the check mark make the round trip carry characters beyond
        // ASCII.
        string text = "Wall \u00e9l\u00e9vation \u2713";
        Module1.MarshalStringToNative(ref text, &nativeString, null);
        string back = null;
        Module1.MarshalStringToManaged(&nativeString, ref back);
        Assert.Equal(text, back);
        // The second conversion writes into the same AString and passes a string literal rather
        // than a ref, through the astring-tagged overload.
        Module1.MarshalStringToNative("Second", &nativeString, null, default(_api_proxytype_tag_astring));
        Module1.MarshalStringToManaged(&nativeString, ref back, default(_api_proxytype_tag_astring));
        Assert.Equal("Second", back);
        Module1.DestroyAString(&nativeString);

        _api_proxytype_tag_enum tag = default;
        // The native enums are read through an int, so each proxy receives the same number, first
        // 2 and then 5, with no mapping in between.
        int nativeEnum = 2;
        HorizontalTextAlignmentProxy horizontal = default;
        Module1.MarshalHorizontalAlignmentToManaged((HorizontalTextAlignment.Enum*)&nativeEnum, ref horizontal);
        Assert.Equal(2, (int)horizontal);
        VerticalTextAlignmentProxy vertical = default;
        Module1.MarshalVerticalAlignmentToManaged((VerticalTextAlignment.Enum*)&nativeEnum, ref vertical, tag);
        Assert.Equal(2, (int)vertical);
        LeaderAtachementProxy attachment = default;
        Module1.MarshalLeaderAttachmentToManaged((LeaderAtachement.Enum*)&nativeEnum, ref attachment);
        Assert.Equal(2, (int)attachment);
        nativeEnum = 5;
        Module1.MarshalHorizontalAlignmentToManaged((HorizontalTextAlignment.Enum*)&nativeEnum, ref horizontal, tag);
        Module1.MarshalVerticalAlignmentToManaged((VerticalTextAlignment.Enum*)&nativeEnum, ref vertical);
        Module1.MarshalLeaderAttachmentToManaged((LeaderAtachement.Enum*)&nativeEnum, ref attachment, tag);
        Assert.Equal(new[] { 5, 5, 5 }, new[] { (int)horizontal, (int)vertical, (int)attachment });

        // There are eight slots, two for each enum type: the untagged overload writes the even one
        // and the tagged overload the odd one. fixed pins the array so the pointers into it stay
        // valid during the calls.
        int[] written = new int[8];
        fixed (int* output = written)
        {
            horizontal = (HorizontalTextAlignmentProxy)1;
            vertical = (VerticalTextAlignmentProxy)3;
            attachment = (LeaderAtachementProxy)4;
            TextNoteLeaderTypesProxy leaderType = (TextNoteLeaderTypesProxy)6;
            Module1.MarshalHorizontalAlignmentToNative(ref horizontal, (HorizontalTextAlignment.Enum*)output, null);
            Module1.MarshalHorizontalAlignmentToNative(ref horizontal, (HorizontalTextAlignment.Enum*)(output + 1), null, tag);
            Module1.MarshalVerticalAlignmentToNative(ref vertical, (VerticalTextAlignment.Enum*)(output + 2), null);
            Module1.MarshalVerticalAlignmentToNative(ref vertical, (VerticalTextAlignment.Enum*)(output + 3), null, tag);
            Module1.MarshalLeaderAttachmentToNative(ref attachment, (LeaderAtachement.Enum*)(output + 4), null);
            Module1.MarshalLeaderAttachmentToNative(ref attachment, (LeaderAtachement.Enum*)(output + 5), null, tag);
            Module1.MarshalLeaderTypeToNative(ref leaderType, (TextNoteLeaderTypes.Enum*)(output + 6), null);
            Module1.MarshalLeaderTypeToNative(ref leaderType, (TextNoteLeaderTypes.Enum*)(output + 7), null, tag);
        }

        // Each pair holding the same number shows that both overloads write the proxy's value
        // unchanged.
        Assert.Equal(new[] { 1, 1, 3, 3, 4, 4, 6, 6 }, written);
    }

    /// <summary>
    /// Each object conversion to native, given a null proxy, the parameter and the output slot.
    /// </summary>
    private static readonly Action<ManagedProxyToNativeParameter, IntPtr>[] NullConversions =
    {
        (param, slot) => { DocumentProxy proxy = null; Module1.MarshalDocumentToNative(ref proxy, (ADocument**)slot, param); },
        (param, slot) => { DocumentProxy proxy = null; Module1.MarshalControlledDocToNative(ref proxy, (ControlledConstDocAccess**)slot, param); },
        (param, slot) => { FormattedTextProxy proxy = null; Module1.MarshalFormattedTextToNative(ref proxy, (FormattedText**)slot, param); },
        (param, slot) => { TextNoteOptionsProxy proxy = null; Module1.MarshalTextNoteOptionsToNative(ref proxy, (TextNoteOptions**)slot, param); },
        (param, slot) => { AnnotationLabelParameterFormattingProxy proxy = null; Module1.MarshalParamFormattingToNative(ref proxy, (ParamFormatting**)slot, param, default(_api_proxytype_tag_refclass)); },
    };

    [Fact]
    public void ObjectsCrossBothWays()
    {
        // One slot is reused for every conversion. Each assertion reads whatever the latest call
        // wrote.
        long native = 0;
        // The addresses are made up. The test expects each conversion to hand back exactly the
        // pointer the proxy was built with.
        DocumentProxy document = new DocumentProxy((ADocument*)0x1000);
        Module1.MarshalDocumentToNative(ref document, (ADocument**)&native, null);
        Assert.Equal(0x1000, native);
        // The same document proxy also converts to a ControlledConstDocAccess pointer, and that
        // pointer is the same address.
        Module1.MarshalControlledDocToNative(ref document, (ControlledConstDocAccess**)&native, null, default(_api_proxytype_tag_refclass));
        Assert.Equal(0x1000, native);
        FormattedTextProxy text = new FormattedTextProxy((FormattedText*)0x2000, false);
        Module1.MarshalFormattedTextToNative(ref text, (FormattedText**)&native, null);
        Assert.Equal(0x2000, native);
        TextNoteOptionsProxy options = new TextNoteOptionsProxy((TextNoteOptions*)0x3000);
        Module1.MarshalTextNoteOptionsToNative(ref options, (TextNoteOptions**)&native, null);
        Assert.Equal(0x3000, native);
        AnnotationLabelParameterFormattingProxy formatting = new AnnotationLabelParameterFormattingProxy((ParamFormatting*)0x4000, false);
        Module1.MarshalParamFormattingToNative(ref formatting, (ParamFormatting**)&native, null, default(_api_proxytype_tag_refclass));
        Assert.Equal(0x4000, native);

        ElementId id;
        // An ElementId occupies 8 bytes, which is why the reverse conversion can be checked by
        // reading it as a long.
        Module1.ConstructElementId(&id, 42);
        ElementIdProxy idProxy = null;
        Module1.MarshalElementIdToManaged(&id, ref idProxy, default(_api_proxytype_tag_elementid));
        Assert.Equal(42, idProxy.Value);
        ElementId idBack = default;
        // Unlike the other ToNative calls, this overload takes the proxy by value rather than by
        // ref.
        Module1.MarshalElementIdToNative(idProxy, &idBack, null, default(_api_proxytype_tag_elementid));
        Assert.Equal(42, *(long*)&idBack);

        XYZProxy point = new XYZProxy(1.5, -2, 3.25);
        // The native XYZ is three consecutive doubles in X, Y, Z order.
        double* xyz = stackalloc double[3];
        Module1.MarshalXYZToNative(ref point, (XYZUtils.XYZ*)xyz, null);
        Assert.Equal(new[] { 1.5, -2, 3.25 }, new[] { xyz[0], xyz[1], xyz[2] });

        AnnotationLabelProxy label = null;
        TextNoteProxy note = null;
        LeaderProxy leader = null;
        // ToManaged wraps each raw pointer in a new proxy, and the getters return it unchanged.
        Module1.MarshalAnnotationLabelToManaged((TagNote*)0x5000, ref label);
        Module1.MarshalTextNoteToManaged((TextNote*)0x6000, ref note, default(_api_proxytype_tag_refclass));
        Module1.MarshalLeaderToManaged((Leader*)0x7000, ref leader);
        Assert.True(label.getNativeObject() == (void*)0x5000);
        Assert.True(note.getNativeObject() == (void*)0x6000);
        Assert.True(leader.getNativeObjectAsLeader() == (Leader*)0x7000);
        // Elements belong to their document: disposing the proxies frees nothing.
        label.Dispose();
        note.Dispose();
    }

    [Fact]
    public void NullProxyWithoutConversionParameterLeavesTheOutputAsItWas()
    {
        foreach (Action<ManagedProxyToNativeParameter, IntPtr> convert in NullConversions)
        {
            // The sentinel 0x1234 tells an untouched slot apart from one that was written with
            // zero.
            long native = 0x1234;
            // A null parameter counts as giving no instruction for a null proxy, so nothing is
            // written.
            convert(null, (IntPtr)(&native));
            Assert.Equal(0x1234, native);
        }
    }

    [Fact]
    public void NullProxyWithNull0WritesANullPointer()
    {
        // Null0 turns a null proxy into a written null pointer instead of a throw.
        ManagedProxyToNativeParameter param = new ManagedProxyToNativeParameter("text", ManagedProxyToNativeOption.Null0);
        foreach (Action<ManagedProxyToNativeParameter, IntPtr> convert in NullConversions)
        {
            long native = 0x1234;
            convert(param, (IntPtr)(&native));
            Assert.Equal(0, native);
        }
    }

    [Fact]
    public void NullProxyOtherwiseThrowsNamingTheFunctionAndTheArgument()
    {
        // The entries are in the same order as NullConversions, so index i names the converter
        // that entry i reaches.
        string[] functions =
        {
            "APIADocumentProxyTypeConverter::ManagedToNative",
            "APIControlledConstDocAccessProxyTypeConverter::ManagedToNative",
            "APIFormattedTextProxyTypeConverter::ManagedToNative",
            "APITextNoteOptionsProxyTypeConverter::ManagedToNative",
            "APIParamFormattingProxyTypeConverter::ManagedToNative",
        };
        // ThrowOnNull makes a null proxy raise ArgumentNullExceptionProxy. The exception carries
        // this name in ParamName and, quoted, in its message.
        ManagedProxyToNativeParameter param = new ManagedProxyToNativeParameter("document", ManagedProxyToNativeOption.ThrowOnNull);
        // The slot is stackalloc'd because it is used inside the lambda, and the language forbids
        // taking the address of a local that a lambda captures.
        long* native = stackalloc long[1];
        for (int i = 0; i < NullConversions.Length; i++)
        {
            *native = 0x1234;
            Action<ManagedProxyToNativeParameter, IntPtr> convert = NullConversions[i];
            ArgumentNullExceptionProxy thrown = Assert.Throws<ArgumentNullExceptionProxy>(() => convert(param, (IntPtr)native));
            Assert.Equal("document", thrown.ParamName);
            Assert.Equal(functions[i], thrown.FunctionId.Function);
            Assert.Contains(functions[i], thrown.Message);
            Assert.Contains("\"document\"", thrown.Message);
            // The throw happens before anything is written, so the sentinel survives.
            Assert.Equal(0x1234, *native);
        }
    }

    [Fact]
    public void HoldersHandOverOrFreeWhatTheyOwn()
    {
        long before = Host.Blocks();
        // The holder is one pointer-sized slot, and zero means it holds nothing.
        long holder = 0;
        FormattedTextProxy empty = null;
        Module1.MarshalFormattedTextToManaged((asj*)&holder, ref empty);
        AnnotationLabelParameterFormattingProxy emptyFormatting = null;
        Module1.MarshalParamFormattingToManaged((asf*)&holder, ref emptyFormatting, default(_api_proxytype_tag_owner));
        // An empty holder gives a null proxy through both the plain overload and the owner-tagged
        // overload.
        Assert.Null(empty);
        Assert.Null(emptyFormatting);
        // The refclass-tagged overload instead returns a proxy whose native pointer is null.
        Module1.MarshalFormattedTextToManaged((asj*)&holder, ref empty, default(_api_proxytype_tag_refclass));
        Assert.True(empty.getNativeObjectAsFormattedText() == null);

        // A 24-byte block whose first word points at a host-heap string is taken as the
        // FormattedText.
        long* text = (long*)Module1.@new(24);
        text[0] = (long)Host.Text("owned");
        holder = (long)text;
        FormattedTextProxy owner = null;
        // The owner-tagged overload takes over the pointer and zeroes the holder, so the proxy
        // becomes the only owner.
        Module1.MarshalFormattedTextToManaged((asj*)&holder, ref owner, default(_api_proxytype_tag_owner));
        Assert.Equal(0, holder);
        Assert.True(owner.getNativeObjectAsFormattedText() == (FormattedText*)text);
        owner.Dispose();
        // Disposing the owner freed both the block and its string, which brings the heap count
        // back to the baseline.
        Assert.Equal(before, Host.Blocks());

        // A ParamFormatting is a 112-byte pool block whose first word points at its name string.
        long* formatting = (long*)Module1.PoolAlloc(112, null);
        formatting[0] = (long)Host.Text("Area");
        holder = (long)formatting;
        // GetOwned only reads the pointer. ResetOwned then destroys the object, frees it and
        // zeroes the holder.
        Assert.True(Module1.GetOwned((asf*)&holder) == (ParamFormatting*)formatting);
        Module1.ResetOwned((asf*)&holder);
        Assert.Equal(0, holder);
        text = (long*)Module1.@new(24);
        text[0] = (long)Host.Text("reset");
        holder = (long)text;
        Assert.True(Module1.GetOwned((asj*)&holder) == (FormattedText*)text);
        Module1.ResetOwned((asj*)&holder);
        Assert.Equal(0, holder);
        // Resetting an empty holder is allowed and frees nothing, as the unchanged heap count on
        // the next line shows.
        Module1.ResetOwned((asj*)&holder);
        Assert.Equal(before, Host.Blocks());

        // Without bit 1 the object is only destroyed; with it the block is freed too.
        text = (long*)Module1.@new(24);
        text[0] = (long)Host.Text("destroyed");
        // Flags 0 destroys the object only. Its string is freed and its first word zeroed, while
        // the block itself stays, so the count is the baseline plus 1.
        Module1.DeletingDestructor((FormattedText*)text, 0);
        Assert.Equal(0, text[0]);
        Assert.Equal(before + 1, Host.Blocks());
        // Flags 1 on the same object frees the block that the previous call left behind.
        Module1.DeletingDestructor((FormattedText*)text, 1);
        // Both 1 and 5 have bit 1 set, so each pool block is destroyed and freed as well.
        foreach (uint flags in new[] { 1u, 5u })
        {
            formatting = (long*)Module1.PoolAlloc(112, null);
            formatting[0] = (long)Host.Text("Volume");
            Module1.DeletingDestructor((ParamFormatting*)formatting, flags);
        }

        // This holder lives in its own heap block. It points at a pool ParamFormatting whose name
        // pointer is zero.
        long* boxedHolder = (long*)Module1.@new(8);
        *boxedHolder = (long)Module1.PoolAlloc(112, null);
        ((long*)*boxedHolder)[0] = 0;
        // Destroying the holder with flags 1 frees the formatting it holds and the holder's own
        // block. The heap check that follows covers every allocation in this test.
        Module1.DeletingDestructor((asf*)boxedHolder, 1);
        Assert.Equal(before, Host.Blocks());
    }

    [Fact]
    public void NativeArraysFillListsInOrder()
    {
        // Three 8-byte ElementIds holding 10, 20 and 30.
        long* ids = NativeArray(3, 8);
        for (int i = 0; i < 3; i++)
        {
            ((long*)ids[0])[i] = 10 * (i + 1);
        }

        IList<ElementIdProxy> idList = null;
        Module1.MarshalElementIdsToManaged((oa*)ids, ref idList);
        Assert.Equal(new long[] { 10, 20, 30 }, new[] { idList[0].Value, idList[1].Value, idList[2].Value });

        // Two 24-byte records, each an XYZ of three doubles. The six values 0.5 to 5.5 fill X, Y
        // and Z of the first point and then of the second.
        long* layout = NativeArray(2, 24);
        double* points = (double*)layout[0];
        for (int i = 0; i < 6; i++)
        {
            points[i] = i + 0.5;
        }

        IList<XYZProxy> pointList = null;
        Module1.MarshalLayoutToManaged((LayoutRecord*)layout, ref pointList);
        Assert.Equal(2, pointList.Count);
        Assert.Equal(new[] { 0.5, 1.5, 2.5, 3.5, 4.5, 5.5 },
            new[] { pointList[0].X, pointList[0].Y, pointList[0].Z, pointList[1].X, pointList[1].Y, pointList[1].Z });

        // Three Leader pointers: 0x100, 0x200 and 0x300.
        long* leaders = NativeArray(3, 8);
        for (int i = 0; i < 3; i++)
        {
            ((long*)leaders[0])[i] = 0x100 * (i + 1);
        }

        IList<LeaderProxy> leaderList = null;
        Module1.MarshalLeadersToManaged((asm*)leaders, ref leaderList);
        Assert.Equal(3, leaderList.Count);
        Assert.True(leaderList[0].getNativeObjectAsLeader() == (Leader*)0x100);
        Assert.True(leaderList[2].getNativeObjectAsLeader() == (Leader*)0x300);

        long* empty = NativeArray(0, 8);
        // idList still holds the earlier three-element list. An empty result therefore shows that
        // the list is replaced, not appended to.
        Module1.MarshalElementIdsToManaged((oa*)empty, ref idList);
        Assert.Empty(idList);
    }

    [Fact]
    public void LabelFormattingsCrossBothWays()
    {
        long before = Host.Blocks();
        // Two holder slots, each pointing at a pool ParamFormatting named Width and Height
        // respectively.
        long* holders = NativeArray(2, 8);
        string[] names = { "Width", "Height" };
        for (int i = 0; i < 2; i++)
        {
            long* formatting = (long*)Module1.PoolAlloc(112, null);
            formatting[0] = (long)Host.Text(names[i]);
            ((long*)holders[0])[i] = (long)formatting;
        }

        IList<AnnotationLabelParameterFormattingProxy> formattings = null;
        // The conversion takes ownership of each native object. The assertion two lines down shows
        // that the first holder slot was zeroed.
        Module1.MarshalLabelFormattingsToManaged((asg*)holders, ref formattings);
        Assert.Equal(2, formattings.Count);
        Assert.Equal(0, ((long*)holders[0])[0]);
        // The first word of the native object is its name pointer, read as a null-terminated
        // string.
        Assert.Equal("Height", new string((char*)*(long*)formattings[1].getNativeObjectAsParamFormatting()));

        long* record = stackalloc long[3];
        // SessionRecord is three words (first, last, end), set up here before the conversion fills
        // it.
        Module1.ConstructSessionRecord((SessionRecord*)record);
        // The list is written out as two 112-byte objects, placed back to back in new storage. The
        // storage is exactly full, since last equals end.
        Module1.MarshalLabelFormattingsToNative(ref formattings, (SessionRecord*)record, null);
        Assert.Equal(2 * 112, record[1] - record[0]);
        Assert.Equal(record[1], record[2]);
        Assert.Equal("Width", new string((char*)*(long*)record[0]));
        Assert.Equal("Height", new string((char*)*(long*)(record[0] + 112)));

        IList<AnnotationLabelParameterFormattingProxy> none = new List<AnnotationLabelParameterFormattingProxy>();
        long* emptyRecord = stackalloc long[3];
        // An empty list leaves first and last equal.
        Module1.MarshalLabelFormattingsToNative(ref none, (SessionRecord*)emptyRecord, null);
        Assert.Equal(0, emptyRecord[1] - emptyRecord[0]);

        for (int i = 0; i < 2; i++)
        {
            // Each proxy frees the object it owns. Each object in the record is destroyed in
            // place, separately.
            formattings[i].Dispose();
            Module1.DestroyParamFormatting((ParamFormatting*)(record[0] + i * 112));
        }

        // The record's storage is freed with the same byte count it was filled with. The holders'
        // element block and header are freed after it.
        Module1.Deallocate((std.sf*)null, (sbyte*)record[0], 2 * 112);
        Module1.delete((void*)holders[0]);
        Module1.delete(holders);
        Assert.Equal(before, Host.Blocks());
    }
}
