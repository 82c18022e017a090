using System.Runtime.InteropServices; 
using System;
using System.ComponentModel.Design;
using System.Resources;
using Microsoft.Win32;
namespace HexSightNet {
//disables unused field complaints
#pragma warning disable 0169
/// <summary>
///    <para>The Color Calibration machine-vision tool provides a means of identifying colors represented in an
///    RGB image and believed to be within a set of six colors: white, red, sky blue, dark green, blue, and
///    yellow. Because colors represented in a CCD camera's RGB image can appear very different with
///    variations in the lighting and exposure conditions, Color Calibration must use a sample image of a
///    Macbeth Image Quality Evaluation Chart to compensate for these differences between the sample
///    image and the target image.</para>
/// 
///     <para>Although the Color Calibration tool uses RGB images, you need to make a single band selection. If you select "All," an error will occur. Your best approach in determining which band to use is to choose the one that produces a clear image of a white panel on a Macbeth Image.<br/>
///     To use the Color Calibration tool, you must pass it a sample image of a Macbeth Image Quality Evaluation Chart. Color Calibration then uses this image to compensate for lighting color temperature variations, camera characteristics, and intensity differences each time it identifies the colors of objects in other (target) images.</para>
/// 
///     <para>The following figure shows a Macbeth Image Quality Evaluation Chart, which is the type of sample image to pass to the Color Calibration tool.</para>
/// </summary>
public partial class HSCalibrationColorNET : IDisposable 
{
	#pragma warning restore 0169

	#region Class members


   /// <summary>
   /// hsUndefined is 0, so a zeroed or uninitialized value reads as no calibration model.
   /// </summary>
   public enum hsCalibrationColorType : int
   {
      hsFilterCharacteristicsModel = 1,
      hsUndefined = 0,
   }

   /// <summary>
   /// hsUnknown is 0, so an unset colour space reads as unknown rather than as a concrete space.
   /// </summary>
   public enum hsColorSpace : int
   {
      hsSRGB = 2,
      hsCIERGB = 1,
      hsUnknown = 0,
   }

   /// <summary>
   /// hsMacbeth is the only defined target; 0 means the target type is unknown.
   /// </summary>
   public enum hsTargetType : int
   {
      hsMacbeth = 1,
      hsUnknown = 0,
   }

   private bool mAttached;
   private bool mDisposed;
   /// <summary>
   /// Raw native pointer, left public so other wrappers can reach the native tool; not tracked by
   /// the garbage collector.
   /// </summary>
   public unsafe HSCalibrationColor* mImplementation;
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
   public unsafe HSCalibrationColorNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass, HSCalibrationColor* Object)
	{
		// The pointer is stored without a null check, and FromBaseClass is ignored.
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
      // Runs after SuppressFinalize so the runtime cannot run finalization a second time.
      Dispose(false);
   }

   /// <summary>
   ///    Public Dispose function to support the IDisposable interface.
   /// </summary>
   public virtual void Dispose()
   {
      Dispose(true);

      // Called only after Dispose(true) returns; if Dispose(true) throws, the finalizer still runs
      // later.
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

   ~HSCalibrationColorNET()
   {
      Dispose(false);
   }

   /// <summary>
   ///    Releases all reader/writer locks.
   /// </summary>
   protected void ReleaseLock()
   { //To prevent lockups from improperly executed calls.
      // Loops because the reader lock may be held recursively; a single release would leave it
      // held.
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
      // Releases one level of the reader lock only; a recursively held lock stays held.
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
      // The IsWriterLockHeld check avoids an exception when this thread does not own the writer
      // lock.
      if(HSLockNET.mReaderWriterLock.IsWriterLockHeld)
      {
         HSLockNET.mReaderWriterLock.ReleaseWriterLock();
      }

   }

   #endregion
}
} // namespace HexSightNet
