// Stand-in for the native machine-vision library: the line finder's static limits, defaults and
// names, each in its own unmanaged cell. The values are this stand-in's own.
public unsafe struct HSLineFinder
{
    public static int* hsMinimumContrastThreshold = NativeCell.Of(1);
    public static int* hsMaximumContrastThreshold = NativeCell.Of(255);
    public static int* hsMinimumSubsamplingLevel = NativeCell.Of(1);
    public static int* hsMaximumSubsamplingLevel = NativeCell.Of(8);
    public static int* hsMinimumPositioningLevel = NativeCell.Of(1);
    public static int* hsMaximumPositioningLevel = NativeCell.Of(10);
    public static float* hsMinimumLinePercentage = NativeCell.Of(1f);
    public static float* hsMaximumLinePercentage = NativeCell.Of(100f);
    public static float* hsMinimumAngleDeviation = NativeCell.Of(0.5f);
    public static float* hsMaximumAngleDeviation = NativeCell.Of(45f);
    public static sbyte** hsFilteredSceneName = NativeCell.Name("Line Finder Filtered Scene");
    public static sbyte** hsEdgeSceneName = NativeCell.Name("Line Finder Edge Scene");
}
