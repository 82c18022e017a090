// Stand-in for the native machine-vision library: the fixed-font reader's static limits, defaults
// and fielding codes, each in its own unmanaged cell. The values are this stand-in's own.
using HexSightNet;

public unsafe struct HSOcrFixedFont
{
    public static int* hsDefaultProcessingSize = NativeCell.Of(512);
    public static int* hsMinProcessingSize = NativeCell.Of(64);
    public static int* hsMaxProcessingSize = NativeCell.Of(4096);
    public static int* hsDefaultRowsToRead = NativeCell.Of(1);
    public static int* hsMinRowsToRead = NativeCell.Of(1);
    public static int* hsMaxRowsToRead = NativeCell.Of(10);
    public static int* hsMaximumRows = NativeCell.Of(10);
    public static int* hsDefaultCharactersOnRow = NativeCell.Of(10);
    public static int* hsMinimumCharactersOnRow = NativeCell.Of(1);
    public static int* hsMaximumCharactersOnRow = NativeCell.Of(64);
    public static int* hsDefaultConfidence = NativeCell.Of(70);
    public static int* hsMinimumConfidence = NativeCell.Of(1);
    public static int* hsMaximumConfidence = NativeCell.Of(100);
    public static int* hsDefaultCharacterWidth = NativeCell.Of(20);
    public static int* hsDefaultCharacterHeight = NativeCell.Of(30);
    public static int* hsMinimumCharacterDimension = NativeCell.Of(4);
    public static int* hsMaximumCharacterDimension = NativeCell.Of(256);
    public static float* hsDefaultCharacterSpacing = NativeCell.Of(0.2f);
    public static float* hsMinimumCharacterSpacing = NativeCell.Of(0.05f);
    public static float* hsMaximumCharacterSpacing = NativeCell.Of(2f);
    public static int* hsDefaultCharacterStrokeWidth = NativeCell.Of(3);
    public static int* hsMinimumCharacterStrokeWidth = NativeCell.Of(1);
    public static int* hsMaximumCharacterStrokeWidth = NativeCell.Of(20);
    public static int* hsDefaultStringLengthVariation = NativeCell.Of(1);
    public static int* hsMinimumStringLengthVariation = NativeCell.Of(0);
    public static int* hsMaximumStringLengthVariation = NativeCell.Of(10);
    // hsMaximumRows rows of hsMaximumCharactersOnRow.
    public static int* hsMaximumCharacterCount = NativeCell.Of(640);
    // The largest hsOcrFineTuneMethod.
    public static int* hsMaximumFineTuneMethod = NativeCell.Of((int)HSOcrFixedFontNET.hsOcrFineTuneMethod.hsTuneReserved3);
    public static int* hsDefaultFontType = NativeCell.Of((int)HSOcrFixedFontNET.hsOcrFontType.hsOcrA);
    public static int* hsDefaultOcrMethod = NativeCell.Of((int)HSOcrFixedFontNET.hsOcrMethod.hsStandard);
    public static int* hsDefaultTextPolarity = NativeCell.Of((int)HSOcrFixedFontNET.hsOcrTextPolarity.hsDarkOnLight);
    public static int* hsDefaultTextOrientation = NativeCell.Of((int)HSOcrFixedFontNET.hsOcrTextOrientation.hsNormal);
    public static int* hsDefaultProcessingAlgorithm = NativeCell.Of((int)HSOcrFixedFontNET.hsOcrProcessing.hsNone);
    public static sbyte* hsFieldingAlphanumeric = NativeCell.Of((sbyte)'X');
    public static sbyte* hsFieldingAlpha = NativeCell.Of((sbyte)'A');
    public static sbyte* hsFieldingNumeric = NativeCell.Of((sbyte)'N');
    public static sbyte* hsFieldingOther = NativeCell.Of((sbyte)'?');
}
