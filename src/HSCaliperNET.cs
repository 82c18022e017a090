using System.Runtime.InteropServices; 
using System;
using System.ComponentModel.Design;
using System.Resources;
using Microsoft.Win32;
namespace HexSightNet {
//disables unused field complaints
#pragma warning disable 0169
/// <summary>
///    <para>The HexSight Caliper is a standard machine-vision measurement tool that HexSight supports. It
///    performs automated metrology distance measurements by, first, using advanced "intelligent" edge-
///    finding techniques to detect edges of features of interest, and, then, generating high-precision distance
///    measurements between those features.</para>
/// 
///    <para>The Caliper works by using two constraints for locating edges: a position constraint and a
///    magnitude constraint. The position constraint is a polygon with four anchor points that approximates the
///    location of the desired edge constraining the search to a smaller subset of the image. The anchor
///    points convention is Base Left (BL), Base Right(BR), Top Right (TR), and Top Left (TL). Using position
///    and magnitude constraints helps alleviate the problems of poor edge clarity, intensity variations, or
///    specular reflections that arise with metrology measurements.</para>
/// 
///    <para>The magnitude constraint is the change of pixel intensities and their associated slope. The impulse
///    responses associated with the magnitude constraint specifies parameters, such as the sign and the
///    strength of an edge. It provides the edge detection precision to the one-quarter pixel level even when
///    you cannot see the edge clearly.</para>
/// 
///    <para>This section also describes the Delete Range operation, which is used after you create the
///    caliper and the position and magnitude constraints. The Delete Range operation deletes a portion of the
///    caliper and changes the number of measurement locations. It is used for annotation and display
///    purposes, and has no analysis or processing purposes.</para>
/// 
///    <para>In addition to these distance measurements, the HexSight Caliper includes the following general
///    features:</para> 
///
///    <list type="bullet">
///    <item>
///       You can specify from one to 999 anchor points actually to use in the measurement.
///    </item>
///    <item>
///       You can specify the sub-range of anchor points that will be used to create the measurement.
///    </item>
///    <item>
///       Two constraints (position and magnitude) for locating edges in the image.
///    </item>
///    <item>
///       Configurable: parameters, units of measurement (for example, inches, centimeters, etc.)
///    </item>
///    <item>
///       Can analyze the resulting measurements for minimum, maximum, and mean.
///    </item>
///    <item>
///       Displays the caliper result in various symbolic formats in HexSight's images; for example, in
///       tables, lines, circles, rectangles, points, etc.
///    </item>
///    <item>
///       You can draw, move, and manipulate the caliper, either interactively or programmatically, to
///       change its dimensions and orientation.
///    </item>
///    </list>
/// 
///    The HexSight Caliper's algorithms integrate imaging and measurement into a single operation using
///    "intelligent" software that automates the vision inspection in real time without the need to manually
///    normalize images beforehand.
/// 
///    The Caliper can process images in either grey-scale or native formats, where grey-scale refers to the
///    luminance intensities of pixels and native refers to a combination of luminance and hue.
/// </summary>
public partial class HSCaliperNET : IDisposable 
{
	#pragma warning restore 0169

	#region Class members


   /// <summary>
   /// hsAllConstraints is 3, the bitwise OR of hsPosition (1) and hsMagnitude (2), so the values
   /// act as flags and can be combined or tested with bitwise operators.
   /// </summary>
   public enum hsConstraint : int
   {
      hsAllConstraints = 3,
      hsMagnitude = 2,
      hsPosition = 1,
      hsNone = 0,
   }

   public enum hsCoordinateSystem : int
   {
      hsTool = 3,
      hsObject = 2,
      hsWorld = 1,
      hsImage = 0,
   }

   /// <summary>
   /// Indices start at 1, so code that stores these by array position must subtract one.
   /// </summary>
   public enum hsMagnitudeConstraintIndex : int
   {
      hsTop = 2,
      hsBase = 1,
   }

   /// <summary>
   /// hsEither is 2, a separate value rather than the OR of the other two, so polarity cannot be
   /// treated as flags.
   /// </summary>
   public enum hsPolarityMode : int
   {
      hsEither = 2,
      hsLightToDark = 1,
      hsDarkToLight = 0,
   }

   /// <summary>
   /// Anchor indices run from 1 to 4; the order BL, TL, TR, BR goes round the polygon, unlike the
   /// BL, BR, TR, TL order in the class summary.
   /// </summary>
   public enum hsPositionConstraintIndex : int
   {
      hsBaseRight = 4,
      hsTopRight = 3,
      hsTopLeft = 2,
      hsBaseLeft = 1,
   }

   public enum hsProcessingFormat : int
   {
      hsGreyScale = 1,
      hsNative = 0,
   }

   /// <summary>
   /// The numbering matches the other tool wrappers so one stored value means the same unit in each
   /// tool.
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

   private bool mAttached;
   private bool mDisposed;
   /// <summary>
   /// Public raw native pointer for use by other wrappers; its lifetime is not tracked by the
   /// garbage collector.
   /// </summary>
   public unsafe HSCaliper* mImplementation;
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
   public unsafe HSCaliperNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass, HSCaliper* Object)
	{
		// The constructor always marks the wrapper as attached and stores the pointer without
		// checking it.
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
      // Finalization is suppressed before Dispose(false) runs, so it cannot run twice.
      Dispose(false);
   }

   /// <summary>
   ///    Public Dispose function to support the IDisposable interface.
   /// </summary>
   public virtual void Dispose()
   {
      Dispose(true);

      // Reached only when Dispose(true) completes without throwing.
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

   ~HSCaliperNET()
   {
      Dispose(false);
   }

   /// <summary>
   ///    Releases all reader/writer locks.
   /// </summary>
   protected void ReleaseLock()
   { //To prevent lockups from improperly executed calls.
      // A recursively held reader lock needs one release per acquisition, hence the loop.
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
      // Releases a single level; use ReleaseLock to drop every level.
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
      // The IsWriterLockHeld check prevents the exception raised when releasing a writer lock this
      // thread does not own.
      if(HSLockNET.mReaderWriterLock.IsWriterLockHeld)
      {
         HSLockNET.mReaderWriterLock.ReleaseWriterLock();
      }

   }

   #endregion
}
} // namespace HexSightNet
