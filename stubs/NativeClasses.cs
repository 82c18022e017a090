// Stand-in for the native machine-vision library: its classes, which the wrappers only hold
// pointers to, as empty structs.
public struct HSArcCaliper { }
public struct HSArcEdgeLocator { }
public struct HSBarcode { }
public struct HSBlobAnalyzer { }
public struct HSCalibration { }
public struct HSCalibrationColor { }
public struct HSCaliper { }
public struct HSColorFinder { }
public struct HSEdgeLocator { }
public struct HSException { }
public struct HSImageHistogram { }
public struct HSImageSharpness { }
public struct HSLocator { }
public struct HSLocatorLite { }
public struct HSMacbethTargetFinder { }
public struct HSModel { }
public struct HSModelLite { }
public struct HSPatternLocator { }
public struct HSPointFinder { }
public struct HSSamplingTool { }
