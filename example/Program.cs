// Does the native library's part itself: it holds a few native tool objects (the stand-in's
// structs from stubs/), wraps them, and prints what the wrappers read from the native library.
using System;
using HexSightNet;

unsafe class Program
{
    static void Main()
    {
        // The native tool objects are empty structs held as locals, so their addresses stay valid
        // only while Main runs and no wrapper may be used after it returns.
        HSBarcode barcode;
        HSLocator locator;
        HSPointFinder pointFinder;
        // Each wrapper gets the address of one local; & works here because an unmanaged local is
        // fixed on the stack.
        var barcodeReader = new HSBarcodeNET(false, &barcode);
        var locatorTool = new HSLocatorNET(false, &locator);
        var pointFinderTool = new HSPointFinderNET(false, &pointFinder);

        // Limits and names come from the wrapper classes' static members, so no instance is
        // needed.
        Console.WriteLine("Barcode timeout: {0} ms, from {1} to {2}; {3} barcode types, searching {4}",
            HSBarcodeNET.hsDefaultTimeout, HSBarcodeNET.hsMinTimeout, HSBarcodeNET.hsMaxTimeout,
            HSBarcodeNET.hsBarcodeTypeCount, HSBarcodeNET.hsDefaultSearchDirection);
        Console.WriteLine("Locator contrast threshold: {0} to {1}; model image: {2}",
            HSLocatorNET.hsMinimumContrastThreshold, HSLocatorNET.hsMaximumContrastThreshold,
            HSLocatorNET.hsModelImageName);
        Console.WriteLine("Point finder scenes: {0}, {1}",
            HSPointFinderNET.hsFilteredSceneName, HSPointFinderNET.hsEdgeSceneName);

        // The two wrappers are torn down in different ways, and the point finder is left untouched
        // for comparison.
        barcodeReader.Dispose();
        locatorTool.FinalizeNow();
        Console.WriteLine("Barcode reader disposed, still holds its native object: {0}", barcodeReader.mImplementation != null);
        Console.WriteLine("Locator finalized now, still holds its native object: {0}", locatorTool.mImplementation != null);
        // This checks the address, not just null: true means the wrapper still points at this
        // exact local.
        Console.WriteLine("Point finder, left alone, still holds its native object: {0}", pointFinderTool.mImplementation == &pointFinder);
    }
}
