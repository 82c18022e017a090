// Stand-in for the native machine-vision library: the image processing tool's static limits and
// defaults, each in its own unmanaged cell. The values are this stand-in's own.
using HexSightNet;

public unsafe struct HSImageProcessing
{
    public static int* hsArithmeticConstantDefault = NativeCell.Of(0);
    public static int* hsArithmeticConstantMin = NativeCell.Of(-255);
    public static int* hsArithmeticConstantMax = NativeCell.Of(255);
    public static float* hsArithmeticScaleDefault = NativeCell.Of(1f);
    public static float* hsArithmeticScaleStep = NativeCell.Of(0.1f);
    public static float* hsArithmeticScaleMin = NativeCell.Of(0.1f);
    public static float* hsArithmeticScaleMax = NativeCell.Of(100f);
    public static int* hsAssignmentConstantDefault = NativeCell.Of(0);
    public static int* hsAssignmentConstantMin = NativeCell.Of(0);
    public static int* hsAssignmentConstantMax = NativeCell.Of(255);
    public static int* hsAssignmentWidthDefault = NativeCell.Of(640);
    public static int* hsAssignmentWidthMin = NativeCell.Of(1);
    public static int* hsAssignmentWidthMax = NativeCell.Of(8192);
    public static int* hsAssignmentHeightDefault = NativeCell.Of(480);
    public static int* hsAssignmentHeightMin = NativeCell.Of(1);
    public static int* hsAssignmentHeightMax = NativeCell.Of(8192);
    public static int* hsConversionLowDefault = NativeCell.Of(0);
    public static int* hsConversionLowMin = NativeCell.Of(0);
    public static int* hsConversionLowMax = NativeCell.Of(255);
    public static int* hsConversionHighDefault = NativeCell.Of(255);
    public static int* hsConversionHighMin = NativeCell.Of(0);
    public static int* hsConversionHighMax = NativeCell.Of(255);
    public static float* hsFilteringScaleDefault = NativeCell.Of(1f);
    public static float* hsFilteringScaleStep = NativeCell.Of(0.1f);
    public static float* hsFilteringScaleMin = NativeCell.Of(0.1f);
    public static float* hsFilteringScaleMax = NativeCell.Of(100f);
    public static int* hsFilteringCustomKernelHeightDefault = NativeCell.Of((int)HSImageProcessingNET.hsKernelSize.hs3X3);
    public static int* hsFilteringCustomKernelHeightMin = NativeCell.Of((int)HSImageProcessingNET.hsKernelSize.hs3X3);
    public static int* hsFilteringCustomKernelHeightMax = NativeCell.Of((int)HSImageProcessingNET.hsKernelSize.hs7X7);
    public static int* hsFilteringCustomKernelWidthDefault = NativeCell.Of((int)HSImageProcessingNET.hsKernelSize.hs3X3);
    public static int* hsFilteringCustomKernelWidthMin = NativeCell.Of((int)HSImageProcessingNET.hsKernelSize.hs3X3);
    public static int* hsFilteringCustomKernelWidthMax = NativeCell.Of((int)HSImageProcessingNET.hsKernelSize.hs7X7);
    public static int* hsFilteringCustomKernelValueDefault = NativeCell.Of(1);
    public static int* hsFilteringCustomKernelValueMin = NativeCell.Of(-255);
    public static int* hsFilteringCustomKernelValueMax = NativeCell.Of(255);
    public static int* hsLogicalConstantDefault = NativeCell.Of(0);
    public static int* hsLogicalConstantMin = NativeCell.Of(0);
    public static int* hsLogicalConstantMax = NativeCell.Of(255);
    public static int* hsHistogramThresholdMin = NativeCell.Of(0);
    public static int* hsHistogramThresholdMax = NativeCell.Of(255);
}
