/*
 * Wraps native calibration and barcode objects held by raw pointer. Each class is handed its
 * pointer in the constructor and never owns it: disposing, finalizing or calling Destroy only
 * clears the pointer once and frees no native memory. Both classes use the static reader-writer
 * lock on HSLockNET through identical helpers that release the current thread's reader or writer
 * holds. The barcode class also copies native limits and defaults into static fields when the type
 * is first used. The nested enums give names to integer codes for states, types, units and
 * directions.
 */
using System;
using System.Runtime.InteropServices;

namespace HexSightNet
{
	public partial class HSCalibrationNET : IDisposable
	{
		// Hexsight image calibration

		private bool mAttached;
		/// <summary>
		/// Set once the pointer has been cleared, so any later Dispose, finalizer or Destroy call
		/// does nothing.
		/// </summary>
		private bool mDisposed;

		/// <summary>
		/// Becomes null after disposal, so it must be checked before each dereference. It is public
		/// and can be read or replaced from outside.
		/// </summary>
		public unsafe HSCalibration* mImplementation = null;

		public virtual void Dispose()
		{
			Dispose(true);
			// The finalizer would only repeat the same no-op, so suppressing it just saves the
			// finalization pass.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Lets go of the native object on the first call only. It was handed in attached, so it
		/// belongs to the caller and is never deleted here.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (!mDisposed)
			{
				mImplementation = null;
				mDisposed = true;
			}
		}

		~HSCalibrationNET()
		{
			// Both paths behave the same here, because Dispose never looks at the disposing flag.
			Dispose(false);
		}

		/// <summary>
		/// ReaderWriterLock counts nested acquisitions, and each release removes only one. The
		/// loops therefore drain every nested reader hold and then every writer hold of the current
		/// thread. Calling this when the thread holds nothing does nothing.
		/// </summary>
		protected void ReleaseLock()
		{
			if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
			{
				do
				{
					HSLockNET.mReaderWriterLock.ReleaseReaderLock();
				} while (HSLockNET.mReaderWriterLock.IsReaderLockHeld);
			}
			if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
			{
				do
				{
					HSLockNET.mReaderWriterLock.ReleaseWriterLock();
				} while (HSLockNET.mReaderWriterLock.IsWriterLockHeld);
			}
		}

		/// <summary>
		/// Releases a single level, so an outer nested acquisition stays held. The IsReaderLockHeld
		/// check avoids the exception ReleaseReaderLock throws on a thread holding no reader lock.
		/// </summary>
		protected void ReleaseReaderLock()
		{
			if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
			{
				HSLockNET.mReaderWriterLock.ReleaseReaderLock ();
			}
		}

		protected void ReleaseWriterLock()
		{
			if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
			{
				HSLockNET.mReaderWriterLock.ReleaseWriterLock ();
			}
		}

		/// <summary>
		/// hsParameterChanged (256) and hsPointChanged (512) sit on bits 8 and 9, apart from the
		/// bits used by 1 and 2.
		/// </summary>
		public enum hsCalibrationState : int
		{
			hsReady           = 1,
			hsSolveFailed     = 2,
			hsParameterChanged = 256,
			hsPointChanged     = 512,
		}
		/// <summary>
		/// No member has the value 8; hsXYZ follows hsAffine with 9.
		/// </summary>
		public enum hsCalibrationType : int
		{
			hsUndefined       = 0,
			hsXYScale         = 1,
			hsPerspectiveOld  = 2,
			hsDistortionLUT   = 3,
			hsDistortionModel = 4,
			hsPerspective     = 5,
			hsAuto            = 6,
			hsAffine          = 7,
			hsXYZ             = 9,
		}
		public enum hsCoordinateSystem : int
		{
			hsImage           = 0,
			hsWorld           = 1,
			hsObject          = 2,
			hsTool            = 3,
		}
		public enum hsCoordinateSystemType : int
		{
			hsRightHanded     = 0,
			hsLeftHanded      = 1,
		}
		public enum hsUnitsLength : int
		{
			hsMeter        = 0,
			hsCentimeter   = 1,
			hsMillimeter   = 2,
			hsMicron       = 3,
			hsYard         = 4,
			hsFoot         = 5,
			hsInch         = 6,
			hsMil          = 7,
			hsCalibrationUnit = 8,
		}

		/// <summary>
		/// FromBaseClass is ignored, and the pointer is stored without a null check. The wrapper is
		/// always marked attached, so it does not own the pointer.
		/// </summary>
		public unsafe HSCalibrationNET( [MarshalAs(UnmanagedType.U1)]bool FromBaseClass, HSCalibration* Object )
		{
			mAttached = true;
			mDisposed = false;
			mImplementation = Object;
		}

		/// <summary>
		/// Has the same effect as Dispose(), since the disposing argument changes nothing. It only
		/// suppresses finalization and clears the pointer.
		/// </summary>
		public void Destroy()
		{
			GC.SuppressFinalize(this);
			Dispose(false);
		}
	}

	public partial class HSBarcodeNET : IDisposable
	{
		/// <summary>
		/// Hexsight barcode reader
		/// </summary>

		private bool mAttached;
		private bool mDisposed;

		public unsafe HSBarcode *mImplementation = null;

		/// <summary>
		/// Same pattern as the calibration wrapper: one guarded clear of the pointer, then the
		/// finalizer is suppressed.
		/// </summary>
		public virtual void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Lets go of the native object on the first call only. It was handed in attached, so it
		/// belongs to the caller and is never deleted here.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (!mDisposed)
			{
				mImplementation = null;
				mDisposed = true;
			}
		}

		~HSBarcodeNET()
		{
			// Clears the pointer only; the native barcode object is left to its owner.
			Dispose(false);
		}

		/// <summary>
		/// Drains all nested reader holds and then all nested writer holds of the current thread on
		/// the shared static lock.
		/// </summary>
		protected void ReleaseLock()
		{
			if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
			{
				do
				{
					HSLockNET.mReaderWriterLock.ReleaseReaderLock ();
				} while (HSLockNET.mReaderWriterLock.IsReaderLockHeld);
			}
			if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
			{
				do
				{
					HSLockNET.mReaderWriterLock.ReleaseWriterLock ();
				} while (HSLockNET.mReaderWriterLock.IsWriterLockHeld);
			}
		}

		protected void ReleaseReaderLock()
		{
			if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
			{
				HSLockNET.mReaderWriterLock.ReleaseReaderLock ();
			}
		}

		protected void ReleaseWriterLock()
		{
			if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
			{
				HSLockNET.mReaderWriterLock.ReleaseWriterLock ();
			}
		}

		/// <summary>
		/// These initializers run once, in textual order, when the type is first touched. Each one
		/// dereferences a native pointer and copies the int, so later changes in native memory are
		/// not seen here.
		/// </summary>
		public static unsafe int hsBarcodeMaximumSymbols = *NativeConstants.hsBarcodeMaximumSymbols;
		public static unsafe int hsDefaultBarcodesToDecode = *NativeConstants.hsDefaultBarcodesToDecode;
		public static unsafe int hsDefaultProcessingAlgorithm = *NativeConstants.hsDefaultProcessingAlgorithm;
		public static unsafe int hsDefaultProcessingSize = *NativeConstants.hsDefaultProcessingSize;
		/// <summary>
		/// Min/max pairs such as processing size, timeout, probe spacing, width, bars, length,
		/// height, edge strength and quiet zone bound the matching defaults.
		/// </summary>
		public static unsafe int hsMinProcessingSize = *NativeConstants.hsMinProcessingSize;
		public static unsafe int hsMaxProcessingSize = *NativeConstants.hsMaxProcessingSize;
		public static unsafe int hsDefaultTimeout = *NativeConstants.hsDefaultTimeout;
		public static unsafe int hsMinTimeout = *NativeConstants.hsMinTimeout;
		public static unsafe int hsMaxTimeout = *NativeConstants.hsMaxTimeout;
		public static unsafe int hsMinBarcodeToDecode = *NativeConstants.hsMinBarcodeToDecode;
		public static unsafe int hsMaxBarcodeToDecode = *NativeConstants.hsMaxBarcodeToDecode;
		public static unsafe int hsDefaultProbeSpacing = *NativeConstants.hsDefaultProbeSpacing;
		public static unsafe int hsMinProbeSpacing = *NativeConstants.hsMinProbeSpacing;
		public static unsafe int hsMaxProbeSpacing = *NativeConstants.hsMaxProbeSpacing;
		public static unsafe int hsDefaultMaximumBarcodeWidth = *NativeConstants.hsDefaultMaximumBarcodeWidth;
		public static unsafe int hsDefaultMinimumBarcodeWidth = *NativeConstants.hsDefaultMinimumBarcodeWidth;
		public static unsafe int hsMinimumBarcodeWidth = *NativeConstants.hsMinimumBarcodeWidth;
		public static unsafe int hsMaximumBarcodeWidth = *NativeConstants.hsMaximumBarcodeWidth;
		public static unsafe int hsDefaultMinimumNumberOfBars = *NativeConstants.hsDefaultMinimumNumberOfBars;
		public static unsafe int hsDefaultMaximumNumberOfBars = *NativeConstants.hsDefaultMaximumNumberOfBars;
		public static unsafe int hsMinimumNumberOfBars = *NativeConstants.hsMinimumNumberOfBars;
		public static unsafe int hsMaximumNumberOfBars = *NativeConstants.hsMaximumNumberOfBars;
		public static unsafe int hsDefaultMinimumBarcodeLength = *NativeConstants.hsDefaultMinimumBarcodeLength;
		public static unsafe int hsDefaultMaximumBarcodeLength = *NativeConstants.hsDefaultMaximumBarcodeLength;
		public static unsafe int hsMinimumBarcodeLength = *NativeConstants.hsMinimumBarcodeLength;
		public static unsafe int hsMaximumBarcodeLength = *NativeConstants.hsMaximumBarcodeLength;
		public static unsafe int hsDefaultMaximumBarcodeHeight = *NativeConstants.hsDefaultMaximumBarcodeHeight;
		public static unsafe int hsDefaultMinimumBarcodeHeight = *NativeConstants.hsDefaultMinimumBarcodeHeight;
		public static unsafe int hsMaximumBarcodeHeight = *NativeConstants.hsMaximumBarcodeHeight;
		public static unsafe int hsMinimumBarcodeHeight = *NativeConstants.hsMinimumBarcodeHeight;
		public static unsafe int hsDefaultEdgeStrength = *NativeConstants.hsDefaultEdgeStrength;
		public static unsafe int hsMinimumEdgeStrength = *NativeConstants.hsMinimumEdgeStrength;
		public static unsafe int hsMaximumEdgeStrength = *NativeConstants.hsMaximumEdgeStrength;
		public static unsafe int hsDefaultBarcodeQuietZone = *NativeConstants.hsDefaultBarcodeQuietZone;
		public static unsafe int hsMinimumBarcodeQuietZone = *NativeConstants.hsMinimumBarcodeQuietZone;
		public static unsafe int hsMaximumBarcodeQuietZone = *NativeConstants.hsMaximumBarcodeQuietZone;
		public static unsafe int hsBarcodeTypeCount = *NativeConstants.hsBarcodeTypeCount;

		public enum hsBarcodePolarity : int
		{
			hsLightOnDark = 0,
			hsDarkOnLight = 1,
		}
		public enum hsBarcodeProcessing : int
		{
			hsNone = 0,
			hsInvert = 1,
			hsErode = 2,
			hsDilate = 3,
			hsOpen = 4,
			hsClose = 5,
			hsGaussian = 6,
			hsSharpen = 7,
			hsSharpenLow = 8,
			hsMedian = 9,
			hsHistogramStretching = 10,
		}
		public enum hsBarcodeSearchDirection : int
		{
			hsDirectionHorizontal = 0,
			hsDirectionVertical = 1,
			hsDirectionHorizontalVertical = 2,
			hsDirectionVerticalHorizontal = 3,
		}
		/// <summary>
		/// The cast does no range check, so a native value outside 0 to 3 would be stored as an
		/// unnamed hsBarcodeSearchDirection.
		/// </summary>
		public static unsafe HSBarcodeNET.hsBarcodeSearchDirection hsDefaultSearchDirection = (HSBarcodeNET.hsBarcodeSearchDirection)(*NativeConstants.hsDefaultSearchDirection);
		/// <summary>
		/// hsInvalidType is -1, below the zero-based codes 0 through 16.
		/// </summary>
		public enum hsBarcodeType : int
		{
			hsInvalidType = -1,
			hsCode128     = 0,
			hsCode39      = 1,
			hsCode93      = 2,
			hsI2of5       = 3,
			hsCodabar     = 4,
			hsUPCEAN      = 5,
			hsUPCE        = 6,
			hsUPCSupplemental = 7,
			hsPDF417      = 8,
			hsBC412       = 9,
			hsPostnet     = 10,
			hsPharmacode  = 11,
			hsISBN10      = 12,
			hsISBN13      = 13,
			hsUPCA        = 14,
			hsQR          = 15,
			hsPartial     = 16,
		}
		/// <summary>
		/// Holds the same values as HSCalibrationNET.hsUnitsLength but is a separate type, so
		/// passing one as the other needs an explicit cast.
		/// </summary>
		public enum hsUnitsLength : int
		{
			hsMeter        = 0,
			hsCentimeter   = 1,
			hsMillimeter   = 2,
			hsMicron       = 3,
			hsYard         = 4,
			hsFoot         = 5,
			hsInch         = 6,
			hsMil          = 7,
			hsCalibrationUnit = 8,
		}
		public enum hsUnitsOrientation : int
		{
			hsRadian       = 0,
			hsDegree       = 1,
		}
		public enum hsCoordinateSystem : int
		{
			hsImage           = 0,
			hsWorld           = 1,
			hsObject          = 2,
			hsTool            = 3,
		}

		/// <summary>
		/// As with calibration, FromBaseClass is unused and the object is always attached, not
		/// owned.
		/// </summary>
		public unsafe HSBarcodeNET( [MarshalAs(UnmanagedType.U1)]bool FromBaseClass, HSBarcode* Object )
		{
			mAttached = true;
			mDisposed = false;
			mImplementation = Object;
		}

		/// <summary>
		/// Suppresses finalization before clearing the pointer; calling it after Dispose changes
		/// nothing.
		/// </summary>
		public void Destroy()
		{
			GC.SuppressFinalize(this);
			Dispose(false);
		}
	}
}
