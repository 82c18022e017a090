// Stand-in for the native machine-vision library: the barcode reader's limits and defaults,
// each in its own unmanaged cell. The values are this stand-in's own.
using HexSightNet;

public static unsafe class NativeConstants
{
    public static int* hsBarcodeMaximumSymbols = NativeCell.Of(20);
    public static int* hsDefaultBarcodesToDecode = NativeCell.Of(1);
    public static int* hsDefaultProcessingAlgorithm = NativeCell.Of(0);
    public static int* hsDefaultProcessingSize = NativeCell.Of(512);
    public static int* hsMinProcessingSize = NativeCell.Of(64);
    public static int* hsMaxProcessingSize = NativeCell.Of(4096);
    public static int* hsDefaultTimeout = NativeCell.Of(1000);
    public static int* hsMinTimeout = NativeCell.Of(1);
    public static int* hsMaxTimeout = NativeCell.Of(60000);
    public static int* hsMinBarcodeToDecode = NativeCell.Of(1);
    public static int* hsMaxBarcodeToDecode = NativeCell.Of(20);
    public static int* hsDefaultProbeSpacing = NativeCell.Of(4);
    public static int* hsMinProbeSpacing = NativeCell.Of(1);
    public static int* hsMaxProbeSpacing = NativeCell.Of(32);
    public static int* hsDefaultMaximumBarcodeWidth = NativeCell.Of(1200);
    public static int* hsDefaultMinimumBarcodeWidth = NativeCell.Of(30);
    public static int* hsMinimumBarcodeWidth = NativeCell.Of(8);
    public static int* hsMaximumBarcodeWidth = NativeCell.Of(4096);
    public static int* hsDefaultMinimumNumberOfBars = NativeCell.Of(4);
    public static int* hsDefaultMaximumNumberOfBars = NativeCell.Of(100);
    public static int* hsMinimumNumberOfBars = NativeCell.Of(2);
    public static int* hsMaximumNumberOfBars = NativeCell.Of(200);
    public static int* hsDefaultMinimumBarcodeLength = NativeCell.Of(1);
    public static int* hsDefaultMaximumBarcodeLength = NativeCell.Of(64);
    public static int* hsMinimumBarcodeLength = NativeCell.Of(1);
    public static int* hsMaximumBarcodeLength = NativeCell.Of(256);
    public static int* hsDefaultMaximumBarcodeHeight = NativeCell.Of(1000);
    public static int* hsDefaultMinimumBarcodeHeight = NativeCell.Of(10);
    public static int* hsMaximumBarcodeHeight = NativeCell.Of(4096);
    public static int* hsMinimumBarcodeHeight = NativeCell.Of(4);
    public static int* hsDefaultEdgeStrength = NativeCell.Of(20);
    public static int* hsMinimumEdgeStrength = NativeCell.Of(1);
    public static int* hsMaximumEdgeStrength = NativeCell.Of(255);
    public static int* hsDefaultBarcodeQuietZone = NativeCell.Of(10);
    public static int* hsMinimumBarcodeQuietZone = NativeCell.Of(0);
    public static int* hsMaximumBarcodeQuietZone = NativeCell.Of(100);
    // hsBarcodeType: hsCode128 (0) to hsPartial (16).
    public static int* hsBarcodeTypeCount = NativeCell.Of(17);
    public static int* hsDefaultSearchDirection = NativeCell.Of((int)HSBarcodeNET.hsBarcodeSearchDirection.hsDirectionHorizontalVertical);
}
