using System;
using Autodesk.Revit.Proxy.DB;

/// <summary>
/// Uses the library as a caller inside the module would: wraps a native text note, allocated as
/// the host would, in its proxy through the creator, marshals a string and an ElementId each way,
/// disposes the proxy, and prints each result. Arguments: the text and the id to marshal.
/// </summary>
internal static class Program
{
    private static unsafe void Main(string[] args)
    {
        string text = args.Length > 0 ? args[0] : "Level 1 - North";
        long id = args.Length > 1 ? long.Parse(args[1]) : 314;
        Console.WriteLine($"module loaded: {Module1.loadCount} load, startup complete {Module1.IsStartupComplete()}");

        TextNote* note = (TextNote*)Module1.@new(8);
        TextNoteProxy proxy = (TextNoteProxy)Module1.TextNoteProxy_TextNote_Creator(note, true);
        Console.WriteLine($"text note proxy wraps the native note: {proxy.getNativeObject() == note}");

        AString nativeText = default;
        Module1.MarshalStringToNative(ref text, &nativeText, null);
        Console.WriteLine($"string to native: \"{new string(Module1.GetAStringChars(&nativeText))}\"");
        string managedText = null;
        Module1.MarshalStringToManaged(&nativeText, ref managedText);
        Console.WriteLine($"string to managed: \"{managedText}\"");
        Module1.DestroyAString(&nativeText);

        ElementId nativeId;
        Module1.ConstructElementId(&nativeId, id);
        ElementIdProxy idProxy = null;
        Module1.MarshalElementIdToManaged(&nativeId, ref idProxy);
        Console.WriteLine($"ElementId to managed: {idProxy.Value}");
        ElementId nativeIdBack = default;
        Module1.MarshalElementIdToNative(ref idProxy, &nativeIdBack, null);
        Console.WriteLine($"ElementId to native: {*(long*)&nativeIdBack}");

        proxy.Dispose();
        Console.WriteLine($"disposed: native note freed, proxy cleared {proxy.getNativeObject() == null}");
    }
}
