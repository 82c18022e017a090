using System.Runtime.InteropServices; 
using System;
using System.ComponentModel.Design;
using System.Resources;
using Microsoft.Win32;
namespace HexSightNet {
//disables unused field complaints
#pragma warning disable 0169
/// <summary>
///    The Blob Analyzer finds objects of interest in an image. Based on user-specified or
///    automatically computed attributes, the objects are segmented with respect to the delimiting values
///    in the image. The object can represent a nut, a bottle cap, a PC board, or anything that needs to be
///    identified and analyzed in a machine-vision application. For example, you can find all bads parts in an
///    image based on attributes, such as area, roundness, and elongation. You can also find the wear of a
///    surface by examining the amount of defects in the area.
/// 
///    The blob analyzer segments (selects) objects in an image based on the object's attributes and
///    the objects of interest discussed in the previous paragraph are also referred to as blobs. The selected
///    objects can be sorted and filtered by combining more than one attribute and logically choosing the ones
///    for further analysis. For example, you can find the biggest and rounded objects or the smallest and most
///    elongated objects.
/// 
///    The blob analyzer also allows you to analyze specific regions of blobs, such as holes or concavities.
///    Holes are regions that are completely surrounded by the blob. Concavities are areas between convex
///    regions that are not segmented as part of the blob. Chain codes are edges that surround the blobs,
///    which you can use to measure distances around objects.
/// 
///    The blob analyzer is a more specialized tool compared to the attribute analyzer, which takes an
///    already-defined region and analyzes and stores the image pixels within that region. The blob analyzer
///    defines the regions. The attribute analyzer, one of the Hexsight basic tools, analyzes these regions
///    and fills the attributes in the blob chain.
/// </summary>
public partial class HSBlobAnalyzerNET : IDisposable 
{
	#pragma warning restore 0169

	#region Class members


   /// <summary>
   /// Chain code directions are numbered counter-clockwise from right: right 0, top 1, left 2,
   /// bottom 3.
   /// </summary>
   public enum hsChainCodeDirection : int
   {
      hsDirectionBottom = 3,
      hsDirectionLeft = 2,
      hsDirectionTop = 1,
      hsDirectionRight = 0,
   }

   /// <summary>
   /// The integer values are part of the interop contract with the native tool, so members must
   /// keep their numbers; insert new ones without renumbering existing ones.
   /// </summary>
   public enum hsCoordinateSystem : int
   {
      hsTool = 3,
      hsObject = 2,
      hsWorld = 1,
      hsImage = 0,
   }

   public enum hsProcessingFormat : int
   {
      hsGreyScale = 1,
      hsNative = 0,
   }

   /// <summary>
   /// Values 0 to 3 are fixed-threshold modes, 4 to 7 their dynamic counterparts in the same order
   /// (light, dark, inside, outside), and 8 and 9 the HSL inside and outside modes.
   /// </summary>
   public enum hsSegmentation : int
   {
      hsHSLOutside = 9,
      hsHSLInside = 8,
      hsDynamicOutside = 7,
      hsDynamicInside = 6,
      hsDynamicDark = 5,
      hsDynamicLight = 4,
      hsOutside = 3,
      hsInside = 2,
      hsDark = 1,
      hsLight = 0,
   }

   public enum hsSegmentationDarkPoint : int
   {
      hsDarkBottom = 1,
      hsDarkTop = 0,
   }

   /// <summary>
   /// Indices 0 to 2 select the hue, saturation and luminance values, and 3 to 5 the tolerance for
   /// each in the same order, so tolerance index equals value index plus 3.
   /// </summary>
   public enum hsSegmentationHSLParameter : int
   {
      hsHSLLuminanceTolerance = 5,
      hsHSLSaturationTolerance = 4,
      hsHSLHueTolerance = 3,
      hsHSLLuminance = 2,
      hsHSLSaturation = 1,
      hsHSLHue = 0,
   }

   public enum hsSegmentationInsidePoint : int
   {
      hsInsideBottomRight = 3,
      hsInsideTopRight = 2,
      hsInsideTopLeft = 1,
      hsInsideBottomLeft = 0,
   }

   public enum hsSegmentationLightPoint : int
   {
      hsLightTop = 1,
      hsLightBottom = 0,
   }

   public enum hsSegmentationOutsidePoint : int
   {
      hsOutsideTopRight = 3,
      hsOutsideBottomRight = 2,
      hsOutsideBottomLeft = 1,
      hsOutsideTopLeft = 0,
   }

   /// <summary>
   /// Values run contiguously from 0 to 48 in alphabetical order of attribute name, so a new
   /// attribute placed alphabetically would shift every later value; append new values instead.
   /// </summary>
   public enum hsSortBlobsBy : int
   {
      hsRoundness = 48,
      hsRawPerimeter = 47,
      hsPrincipalAxesRotation = 46,
      hsPositionY = 45,
      hsPositionX = 44,
      hsIntrinsicExtentTop = 43,
      hsIntrinsicExtentRight = 42,
      hsIntrinsicExtentLeft = 41,
      hsIntrinsicExtentBottom = 40,
      hsIntrinsicBoundingBoxWidth = 39,
      hsIntrinsicBoundingBoxTop = 38,
      hsIntrinsicBoundingBoxRotation = 37,
      hsIntrinsicBoundingBoxRight = 36,
      hsIntrinsicBoundingBoxLeft = 35,
      hsIntrinsicBoundingBoxHeight = 34,
      hsIntrinsicBoundingBoxCenterY = 33,
      hsIntrinsicBoundingBoxCenterX = 32,
      hsIntrinsicBoundingBoxBottom = 31,
      hsInertiaYAxis = 30,
      hsInertiaXAxis = 29,
      hsInertiaMinimum = 28,
      hsInertiaMaximum = 27,
      hsHoleCount = 26,
      hsGreyLevelStdDev = 25,
      hsGreyLevelRange = 24,
      hsGreyLevelMinimum = 23,
      hsGreyLevelMean = 22,
      hsGreyLevelMaximum = 21,
      hsExtentTop = 20,
      hsExtentRight = 19,
      hsExtentLeft = 18,
      hsExtentBottom = 17,
      hsElongation = 16,
      hsConvexPerimeter = 15,
      hsChainCodeStartY = 14,
      hsChainCodeStartX = 13,
      hsChainCodeLength = 12,
      hsChainCodeDeltaY = 11,
      hsChainCodeDeltaX = 10,
      hsBoundingBoxWidth = 9,
      hsBoundingBoxTop = 8,
      hsBoundingBoxRotation = 7,
      hsBoundingBoxRight = 6,
      hsBoundingBoxLeft = 5,
      hsBoundingBoxHeight = 4,
      hsBoundingBoxCenterY = 3,
      hsBoundingBoxCenterX = 2,
      hsBoundingBoxBottom = 1,
      hsArea = 0,
   }

   /// <summary>
   /// hsCalibrationUnit, value 8, sits after the physical units, so code that treats 0 to 7 as
   /// physical lengths must exclude it.
   /// </summary>
   public enum hsUnitsLength : int
   {
      hsCalibrationUnit = 8,
      hsMil = 7,
      hsInch = 6,
      hsFoot = 5,
      hsYard = 4,
      hsMicron = 3,
      hsMillimeter = 2,
      hsCentimeter = 1,
      hsMeter = 0,
   }

   public enum hsUnitsOrientation : int
   {
      hsDegree = 1,
      hsRadian = 0,
   }

   /// <summary>
   /// mAttached is set true by the wrapping constructor, marking that the native object was handed
   /// in rather than created here.
   /// </summary>
   private bool mAttached;
   private bool mDisposed;
   /// <summary>
   /// Raw pointer into native memory, left public so other wrappers can reach the native tool; it
   /// is not tracked by the garbage collector.
   /// </summary>
   public unsafe HSBlobAnalyzer* mImplementation;
   #pragma warning restore 0169

   #endregion

   #region Class methods

   /// <summary>
   ///    Explicit CTOR of parent class base wrapper.
   /// </summary>
   /// <param name="FromBaseClass">
   ///    <para>true Constructing from the base class of the object.</para>
   ///    <para>false Constructing a new object.</para>
   /// </param>
   /// <param name="Object">Base class pointer to an existing .NET wrapper.</param>
   public unsafe HSBlobAnalyzerNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass, HSBlobAnalyzer* Object)
	{
		// Both parameters are taken as given: FromBaseClass is not inspected and the pointer is
		// stored without a null check.
		mAttached = true;
		mDisposed = false;
		mImplementation = Object;
		
   }

   /// <summary>
   ///    Explicit GC.SuppressFinalize followed by finalization.
   /// </summary>
   public void ExplicitFinalize()
   {
      // Finalization is suppressed first so the runtime does not run Finalize a second time after
      // this explicit call.
      System.GC.SuppressFinalize(this); 
      Dispose(false);
   }

   /// <summary>
   ///    Public Dispose function to support the IDisposable interface.
   /// </summary>
   public virtual void Dispose()
   {
      // Dispose(true) runs before SuppressFinalize so that if it throws, the finalizer remains
      // registered as a fallback.
      Dispose(true);

      System.GC.SuppressFinalize(this);
   }

   /// <summary>
   ///    Lets go of the native object on the first call only. It was handed in attached, so it
   ///    belongs to the caller and is never deleted here.
   /// </summary>
   protected virtual unsafe void Dispose(bool disposing)
   {
      if(!mDisposed)
      {
         mImplementation = null;
         mDisposed = true;
      }
   }

   ~HSBlobAnalyzerNET()
   {
      Dispose(false);
   }

   /// <summary>
   ///    Releases all reader/writer locks.
   /// </summary>
   protected void ReleaseLock()
   { //To prevent lockups from improperly executed calls.
      // A thread can hold the reader lock recursively; each release drops one level, so the loop
      // repeats until none is left.
      while(HSLockNET.mReaderWriterLock.IsReaderLockHeld)
      {
         HSLockNET.mReaderWriterLock.ReleaseReaderLock();
      }

      // Reader locks are released before writer locks; the writer loop likewise unwinds every
      // nested acquisition.
      while(HSLockNET.mReaderWriterLock.IsWriterLockHeld)
      {
         HSLockNET.mReaderWriterLock.ReleaseWriterLock();
      }

   }

   /// <summary>
   ///    Release the reader lock if it is being held.
   /// </summary>
   protected void ReleaseReaderLock()
   { //To prevent lockups from improperly executed calls.
      // Releases only one level of a recursively held reader lock; ReleaseLock clears all levels.
      if(HSLockNET.mReaderWriterLock.IsReaderLockHeld)
      {
         HSLockNET.mReaderWriterLock.ReleaseReaderLock();
      }

   }

   /// <summary>
   ///    Release the writer lock if it is being held.
   /// </summary>
   protected void ReleaseWriterLock()
   { //To prevent lockups from improperly executed calls.
      // The IsWriterLockHeld check avoids the exception ReaderWriterLock throws when releasing a
      // lock this thread does not hold.
      if(HSLockNET.mReaderWriterLock.IsWriterLockHeld)
      {
         HSLockNET.mReaderWriterLock.ReleaseWriterLock();
      }

   }

   #endregion
}
} // namespace HexSightNet
