/*
 * Tests that each native-object wrapper keeps the pointer it is built with. They check that
 * Dispose, the collector's finalizer and each wrapper's own explicit finalizing call all clear
 * that pointer, and that each runs Dispose(bool) at most once per object. Recorder logs the
 * disposing flag of every Dispose(bool) call. CollectedAfter uses a recorder on a separate thread
 * and then forces collection, so the log shows whether the finalizer still ran after an explicit
 * release. All wrappers share one 16-byte unmanaged block as their native object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using HexSightNet;
using Xunit;

public unsafe class WrapperTests
{
    // The native library's part: memory that the wrappers are handed as their native object.
    static readonly IntPtr Native = Marshal.AllocHGlobal(16);

    /// <summary>
    /// A wrapper as a caller derives it, recording each Dispose(bool) it runs.
    /// </summary>
    class Recorder : HSLocatorNET
    {
        readonly List<bool> calls;

        /// <summary>
        /// Passes the shared block as the native locator, so the recorder starts attached to
        /// Native.
        /// </summary>
        public Recorder(List<bool> calls) : base(false, (HSLocator*)Native)
        {
            this.calls = calls;
        }

        protected override void Dispose(bool disposing)
        {
            // Dispose(false) runs on the finalizer thread, so each add is made under a lock on the
            // list that the test thread reads afterwards.
            lock (calls) calls.Add(disposing);
            // Without the base call the wrapper would never let go of its pointer, and the null
            // check after Dispose would fail.
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Uses a recorder on a thread of its own, so that no stack still points to it once the
    /// thread ends, then lets the collector finalize what it can.
    /// </summary>
    static List<bool> CollectedAfter(Action<Recorder> use)
    {
        var calls = new List<bool>();
        // The recorder is created inside the thread, so the test thread's stack never refers to it
        // and it becomes unreachable once the thread ends.
        var user = new Thread(() => use(new Recorder(calls)));
        user.Start();
        user.Join();
        // Several rounds of collecting and waiting give the collector more than one chance to find
        // the recorder and finish running its finalizer before the log is read.
        for (int i = 0; i < 3; i++)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        return calls;
    }

    [Fact]
    public void EachWrapperGivesBackTheNativeObjectItAttachedTo()
    {
        // Pointers can't be passed as object, so each stored pointer is cast to IntPtr before
        // comparison.
        Assert.Equal(Native, (IntPtr)new HSArcCaliperNET(false, (HSArcCaliper*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSArcEdgeLocatorNET(false, (HSArcEdgeLocator*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSArcFinderNET(false, (HSArcFinder*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSBarcodeNET(false, (HSBarcode*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSBlobAnalyzerNET(false, (HSBlobAnalyzer*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSCalibrationNET(false, (HSCalibration*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSCalibrationColorNET(false, (HSCalibrationColor*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSCaliperNET(false, (HSCaliper*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSColorFinderNET(false, (HSColorFinder*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSDataMatrixNET(false, (HSDataMatrix*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSEdgeLocatorNET(false, (HSEdgeLocator*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSExceptionNET(false, (HSException*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSImageHistogramNET(false, (HSImageHistogram*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSImageProcessingNET(false, (HSImageProcessing*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSImageSharpnessNET(false, (HSImageSharpness*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSLineFinderNET(false, (HSLineFinder*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSLocatorLiteNET(false, (HSLocatorLite*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSLocatorNET(false, (HSLocator*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSMacbethTargetFinderNET(false, (HSMacbethTargetFinder*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSModelLiteNET(false, (HSModelLite*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSModelNET(false, (HSModel*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSOcrFixedFontNET(false, (HSOcrFixedFont*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSPatternLocatorNET(false, (HSPatternLocator*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSPointFinderNET(false, (HSPointFinder*)Native).mImplementation);
        Assert.Equal(Native, (IntPtr)new HSSamplingToolNET(false, (HSSamplingTool*)Native).mImplementation);
    }

    [Fact]
    public void DisposeLetsGoAndKeepsTheCollectorFromFinalizing()
    {
        // Both assertions run inside the recorder's thread.
        var calls = CollectedAfter(locator =>
        {
            locator.Dispose();
            // A pointer can't be passed to Assert.Null, so it is compared with null directly.
            Assert.True(locator.mImplementation == null);
        });
        // One Dispose(true) and nothing more shows that the collector did not later finalize the
        // disposed recorder.
        Assert.Equal(new[] { true }, calls);
    }

    [Fact]
    public void EachWrapperLetsGoWhenFinalizedNow()
    {
        // Each wrapper has its own name for the explicit finalizing call (delete, Destroy,
        // ExplicitFinalize, FinalizeNow or ecl), so each is called by its own name. The only check
        // is that the pointer is cleared.
        var arcCaliper = new HSArcCaliperNET(false, (HSArcCaliper*)Native);
        arcCaliper.delete();
        Assert.True(arcCaliper.mImplementation == null);
        var arcEdgeLocator = new HSArcEdgeLocatorNET(false, (HSArcEdgeLocator*)Native);
        arcEdgeLocator.delete();
        Assert.True(arcEdgeLocator.mImplementation == null);
        var arcFinder = new HSArcFinderNET(false, (HSArcFinder*)Native);
        arcFinder.delete();
        Assert.True(arcFinder.mImplementation == null);
        var barcode = new HSBarcodeNET(false, (HSBarcode*)Native);
        barcode.Destroy();
        Assert.True(barcode.mImplementation == null);
        var blobAnalyzer = new HSBlobAnalyzerNET(false, (HSBlobAnalyzer*)Native);
        blobAnalyzer.ExplicitFinalize();
        Assert.True(blobAnalyzer.mImplementation == null);
        var calibration = new HSCalibrationNET(false, (HSCalibration*)Native);
        calibration.Destroy();
        Assert.True(calibration.mImplementation == null);
        var calibrationColor = new HSCalibrationColorNET(false, (HSCalibrationColor*)Native);
        calibrationColor.ExplicitFinalize();
        Assert.True(calibrationColor.mImplementation == null);
        var caliper = new HSCaliperNET(false, (HSCaliper*)Native);
        caliper.ExplicitFinalize();
        Assert.True(caliper.mImplementation == null);
        var colorFinder = new HSColorFinderNET(false, (HSColorFinder*)Native);
        colorFinder.ExplicitFinalize();
        Assert.True(colorFinder.mImplementation == null);
        var dataMatrix = new HSDataMatrixNET(false, (HSDataMatrix*)Native);
        dataMatrix.Destroy();
        Assert.True(dataMatrix.mImplementation == null);
        var edgeLocator = new HSEdgeLocatorNET(false, (HSEdgeLocator*)Native);
        edgeLocator.Destroy();
        Assert.True(edgeLocator.mImplementation == null);
        var exception = new HSExceptionNET(false, (HSException*)Native);
        exception.Destroy();
        Assert.True(exception.mImplementation == null);
        var imageHistogram = new HSImageHistogramNET(false, (HSImageHistogram*)Native);
        imageHistogram.Destroy();
        Assert.True(imageHistogram.mImplementation == null);
        var imageProcessing = new HSImageProcessingNET(false, (HSImageProcessing*)Native);
        imageProcessing.Destroy();
        Assert.True(imageProcessing.mImplementation == null);
        var imageSharpness = new HSImageSharpnessNET(false, (HSImageSharpness*)Native);
        imageSharpness.Destroy();
        Assert.True(imageSharpness.mImplementation == null);
        var lineFinder = new HSLineFinderNET(false, (HSLineFinder*)Native);
        lineFinder.Destroy();
        Assert.True(lineFinder.mImplementation == null);
        var locatorLite = new HSLocatorLiteNET(false, (HSLocatorLite*)Native);
        locatorLite.FinalizeNow();
        Assert.True(locatorLite.mImplementation == null);
        var macbethTargetFinder = new HSMacbethTargetFinderNET(false, (HSMacbethTargetFinder*)Native);
        macbethTargetFinder.FinalizeNow();
        Assert.True(macbethTargetFinder.mImplementation == null);
        var modelLite = new HSModelLiteNET(false, (HSModelLite*)Native);
        modelLite.FinalizeNow();
        Assert.True(modelLite.mImplementation == null);
        var model = new HSModelNET(false, (HSModel*)Native);
        model.FinalizeNow();
        Assert.True(model.mImplementation == null);
        var ocrFixedFont = new HSOcrFixedFontNET(false, (HSOcrFixedFont*)Native);
        ocrFixedFont.FinalizeNow();
        Assert.True(ocrFixedFont.mImplementation == null);
        var patternLocator = new HSPatternLocatorNET(false, (HSPatternLocator*)Native);
        patternLocator.FinalizeNow();
        Assert.True(patternLocator.mImplementation == null);
        var pointFinder = new HSPointFinderNET(false, (HSPointFinder*)Native);
        pointFinder.FinalizeNow();
        Assert.True(pointFinder.mImplementation == null);
        var samplingTool = new HSSamplingToolNET(false, (HSSamplingTool*)Native);
        samplingTool.ecl();
        Assert.True(samplingTool.mImplementation == null);
        // The locator's FinalizeNow runs the finalizing path once, and the collector not again.
        Assert.Equal(new[] { false }, CollectedAfter(locator => locator.FinalizeNow()));
    }

    [Fact]
    public void AWrapperNeverDisposedIsFinalizedByTheCollector()
    {
        // Because nothing disposes the recorder, the collector alone must run Dispose(false),
        // exactly once.
        Assert.Equal(new[] { false }, CollectedAfter(locator => { }));
    }

    [Fact]
    public void ASecondDisposeOrOneAfterFinalizeNowChangesNothing()
    {
        var disposed = new HSLocatorNET(false, (HSLocator*)Native);
        disposed.Dispose();
        // The pointer is put back by hand, so a second Dispose that ran again would clear it and
        // fail the check below.
        disposed.mImplementation = (HSLocator*)Native;
        disposed.Dispose();
        // The pointer survives, so the second Dispose did nothing.
        Assert.Equal(Native, (IntPtr)disposed.mImplementation);

        var finalized = new HSLocatorNET(false, (HSLocator*)Native);
        finalized.FinalizeNow();
        // Putting the pointer back shows that, after FinalizeNow, a later Dispose also does
        // nothing.
        finalized.mImplementation = (HSLocator*)Native;
        finalized.Dispose();
        Assert.Equal(Native, (IntPtr)finalized.mImplementation);
    }
}
