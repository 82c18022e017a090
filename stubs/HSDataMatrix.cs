// Stand-in for the native machine-vision library: the data matrix reader's static limits and
// defaults, each in its own unmanaged cell. The values are this stand-in's own.
using HexSightNet;

public unsafe struct HSDataMatrix
{
    public static int* hsDefaultMatrixToDecode = NativeCell.Of(1);
    public static int* hsMinMatrixToDecode = NativeCell.Of(1);
    // hsMaximumSymbols.
    public static int* hsMaxMatrixToDecode = NativeCell.Of(20);
    public static int* hsDefaultHeightWidth = NativeCell.Of(100);
    public static int* hsMinHeightWidth = NativeCell.Of(10);
    public static int* hsMaxHeightWidth = NativeCell.Of(2000);
    public static int* hsDefaultRowsColumns = NativeCell.Of(24);
    public static int* hsMinRowsColumns = NativeCell.Of(10);
    public static int* hsMaxRowsColumns = NativeCell.Of(144);
    public static int* hsDefaultFormatID = NativeCell.Of(1);
    public static int* hsMinFormatID = NativeCell.Of(1);
    public static int* hsMaxFormatID = NativeCell.Of(30);
    public static int* hsDefaultProcessingSize = NativeCell.Of(512);
    public static int* hsMinProcessingSize = NativeCell.Of(64);
    public static int* hsMaxProcessingSize = NativeCell.Of(4096);
    public static int* hsDefaultAverageElementSize = NativeCell.Of(8);
    public static int* hsMinAverageElementSize = NativeCell.Of(2);
    public static int* hsMaxAverageElementSize = NativeCell.Of(64);
    public static int* hsDefaultMinimumEdgeStrength = NativeCell.Of(20);
    public static int* hsMinMinimumEdgeStrength = NativeCell.Of(1);
    public static int* hsMaxMinimumEdgeStrength = NativeCell.Of(255);
    public static int* hsDefaultSamplesPerCell = NativeCell.Of(3);
    public static int* hsMinSamplesPerCell = NativeCell.Of(1);
    public static int* hsMaxSamplesPerCell = NativeCell.Of(9);
    public static int* hsDefaultBorderIntegrity = NativeCell.Of(50);
    public static int* hsMinBorderIntegrity = NativeCell.Of(1);
    public static int* hsMaxBorderIntegrity = NativeCell.Of(100);
    public static int* hsDefaultAngleVariation = NativeCell.Of(10);
    public static int* hsMinAngleVariation = NativeCell.Of(1);
    public static int* hsMaxAngleVariation = NativeCell.Of(45);
    public static int* hsDefaultSizeVariation = NativeCell.Of(20);
    public static int* hsMinSizeVariation = NativeCell.Of(1);
    public static int* hsMaxSizeVariation = NativeCell.Of(100);
    public static float* hsDefaultRatio = NativeCell.Of(1f);
    public static float* hsMinRatio = NativeCell.Of(0.5f);
    public static float* hsMaxRatio = NativeCell.Of(2f);
    public static int* hsDefaultTimeout = NativeCell.Of(1000);
    public static int* hsMinTimeout = NativeCell.Of(1);
    public static int* hsMaxTimeout = NativeCell.Of(60000);
    public static int* hsDefaultVerifierCellSize = NativeCell.Of(10);
    public static int* hsMinVerifierCellSize = NativeCell.Of(1);
    public static int* hsMaxVerifierCellSize = NativeCell.Of(100);
    public static float* hsDefaultVerifierOffset = NativeCell.Of(0.5f);
    public static float* hsMinVerifierOffset = NativeCell.Of(0.1f);
    public static float* hsMaxVerifierOffset = NativeCell.Of(1f);
    public static int* hsDefaultVerifierCorrelation = NativeCell.Of(70);
    public static int* hsMinVerifierCorrelation = NativeCell.Of(1);
    public static int* hsMaxVerifierCorrelation = NativeCell.Of(100);
    public static int* hsDefaultVerifierBorderMatch = NativeCell.Of(80);
    public static int* hsMinVerifierBorderMatch = NativeCell.Of(1);
    public static int* hsMaxVerifierBorderMatch = NativeCell.Of(100);
    public static int* hsDefaultVerifierContrast = NativeCell.Of(30);
    public static int* hsMinVerifierContrast = NativeCell.Of(1);
    public static int* hsMaxVerifierContrast = NativeCell.Of(100);
    public static float* hsDefaultVerifierAxialUniformity = NativeCell.Of(0.06f);
    public static float* hsMinVerifierAxialUniformity = NativeCell.Of(0.01f);
    public static float* hsMaxVerifierAxialUniformity = NativeCell.Of(0.5f);
    public static float* hsDefaultVerifierPrintGrowth = NativeCell.Of(0.5f);
    public static float* hsMinVerifierPrintGrowth = NativeCell.Of(0.1f);
    public static float* hsMaxVerifierPrintGrowth = NativeCell.Of(1f);
    public static int* hsDefaultVerifierErrorCorrection = NativeCell.Of(50);
    public static int* hsMinVerifierErrorCorrection = NativeCell.Of(1);
    public static int* hsMaxVerifierErrorCorrection = NativeCell.Of(100);
    // The seven hsMatrixFineTuneMethod members.
    public static int* hsTuneMethodCount = NativeCell.Of(7);
    public static int* hsMaximumSymbols = NativeCell.Of(20);
    public static int* hsDefaultMatrixPolarity = NativeCell.Of((int)HSDataMatrixNET.hsMatrixPolarity.hsDarkOnLight);
    public static int* hsDefaultMatrixECCLevel = NativeCell.Of((int)HSDataMatrixNET.hsMatrixECCLevel.hsC200);
    public static int* hsDefaultMatrixOrientation = NativeCell.Of((int)HSDataMatrixNET.hsMatrixOrientation.hs0);
    public static int* hsDefaultMatrixImageStyle = NativeCell.Of((int)HSDataMatrixNET.hsMatrixImageStyle.hsStyleNormal);
    public static int* hsDefaultMatrixProcessing = NativeCell.Of((int)HSDataMatrixNET.hsMatrixProcessing.hsNone);
    public static int* hsDefaultMatrixSearchSpeed = NativeCell.Of((int)HSDataMatrixNET.hsMatrixSearchSpeed.hsSpeedOverdrive);
    public static int* hsDefaultMatrixSearchDirection = NativeCell.Of((int)HSDataMatrixNET.hsMatrixSearchDirection.hsDirectionHorizontalVertical);
    public static int* hsDefaultMatrixWarpMethod = NativeCell.Of((int)HSDataMatrixNET.hsMatrixWarpMethod.hsFast);
    public static int* hsDefaultMatrixVerifierMode = NativeCell.Of((int)HSDataMatrixNET.hsMatrixVerifierMode.hsAIM);
}
