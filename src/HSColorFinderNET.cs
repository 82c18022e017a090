using System.Runtime.InteropServices; 
using System;
using System.ComponentModel.Design;
using System.Resources;
using Microsoft.Win32;
namespace HexSightNet {
//disables unused field complaints
#pragma warning disable 0169
/// <summary>
///    <para>HexSight's Color Finder assumes that you have read in the Color Calibration section and that you have passed the HexSight image a sample image of a Macbeth Image Quality Evaluation Chart. The Color Finder uses this sample image to identify colors represented in a target RGB image that is believed to be within a set of six colors: white, red, sky blue, dark green, blue, and yellow.</para>
/// 
///    <para>Although the Color Finder tool uses RGB images, you need to make a single band selection. Your best approach in determining which band to use is to choose the one that produces a clear image of a red panel on a Macbeth Image.<br/>
///    You must pass the Color Finder tool a target image that contains one or more of the six colors representable to the tool. If the image contains colors you do not want this tool to identify, use another tool, such as the blob analyzer, to isolate the colors to the six equivalences supported by the calibrator tool.<br/>
///    Color Finder uses this image and outputs a new image that is in black and white. White pixels represent locations where the corresponding colors are in the target image; black pixels represent locations where the colors are not found.<br/>
///    As a machine-vision tool, you can insert the Color Finder anywhere in the Toolbox sequence with respect to one caveat. Because the Color Calibration tool must pass the HexSight image to the Color Finder tool, you must place Color Calibration before Color Finding in the Toolbox sequence of tools.</para>
/// </summary>
public partial class HSColorFinderNET : IDisposable 
{
	#pragma warning restore 0169

	#region Class members


   /// <summary>
   /// The numbering matches the other tool wrappers so coordinate values can pass between tools.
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
   /// mAttached is always set true by the constructor shown, marking that the native object was
   /// handed in.
   /// </summary>
   private bool mAttached;
   private bool mDisposed;
   /// <summary>
   /// Public raw native pointer shared with other wrappers; not tracked by the garbage collector.
   /// </summary>
   public unsafe HSColorFinder* mImplementation;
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
   public unsafe HSColorFinderNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass, HSColorFinder* Object)
	{
		// The pointer is stored without a null check; FromBaseClass has no effect.
		mAttached = true;
		mDisposed = false;
		mImplementation = Object;
		
   }

   /// <summary>
   ///    Explicit GC.SuppressFinalize followed by finalization.
   /// </summary>
   public void ExplicitFinalize()
   {
      System.GC.SuppressFinalize(this); 
      // Called after suppression so finalization does not run twice.
      Dispose(false);
   }

   /// <summary>
   ///    Public Dispose function to support the IDisposable interface.
   /// </summary>
   public virtual void Dispose()
   {
      Dispose(true);

      // Skipped if Dispose(true) throws, which leaves the finalizer as a fallback.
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

   ~HSColorFinderNET()
   {
      Dispose(false);
   }

   /// <summary>
   ///    Releases all reader/writer locks.
   /// </summary>
   protected void ReleaseLock()
   { //To prevent lockups from improperly executed calls.
      // Repeats until the recursively held reader lock is fully released; reader locks go before
      // writer locks.
      while(HSLockNET.mReaderWriterLock.IsReaderLockHeld)
      {
         HSLockNET.mReaderWriterLock.ReleaseReaderLock();
      }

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
      // Releases one level of the reader lock only.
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
      // The IsWriterLockHeld check avoids the exception for releasing a writer lock this thread
      // does not own.
      if(HSLockNET.mReaderWriterLock.IsWriterLockHeld)
      {
         HSLockNET.mReaderWriterLock.ReleaseWriterLock();
      }

   }

   #endregion
}
} // namespace HexSightNet
