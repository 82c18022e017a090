/*
 * Wraps a native pattern locator object passed in by pointer and publishes its enums and four
 * coarseness limits. The limits are static field initializers that read native pointers when the
 * type initializes, in the order they are written. The constructor stores the pointer. Dispose,
 * the finalizer and FinalizeNow all reach Dispose(bool), which clears it once. The lock helpers
 * release holds on the lock shared through HSLockNET.
 */
using System;
using System.Runtime.InteropServices;

namespace HexSightNet
{
    public partial class HSPatternLocatorNET : IDisposable
    {
        public enum hsCoordinateSystem
        {
            hsImage = 0,
            hsWorld = 1,
            hsObject = 2,
            hsTool = 3,
        };
        public enum hsUnitsLength
        {
            hsMeter = 0,
            hsCentimeter = 1,
            hsMillimeter = 2,
            hsMicron = 3,
            hsYard = 4,
            hsFoot = 5,
            hsInch = 6,
            hsMil = 7,
            hsCalibrationUnit = 8,
        };
        public enum hsUnitsOrientation
        {
            hsRadian = 0,
            hsDegree = 1,
        };
        private bool mAttached;
        /// <summary>
        /// Raw pointer to the native object. It is null after the first Dispose, so callers must
        /// check it before use.
        /// </summary>
        public unsafe HSPatternLocator* mImplementation;
        /// <summary>
        /// Evaluated once at type initialization. The value is copied out of native storage, so
        /// later native changes are not seen here.
        /// </summary>
        public static unsafe int hsMinimumSearchCoarseness = *Module1.rn;
        public static unsafe int hsMaximumSearchCoarseness = *Module1.rl;
        /// <summary>
        /// The same kind of minimum and maximum pair, for positioning coarseness.
        /// </summary>
        public static unsafe int hsMinimumPositionningCoarseness = *Module1.ro;
        public static unsafe int hsMaximumPositionningCoarseness = *Module1.rm;

        /// <summary>
        /// Dispose(true) comes before SuppressFinalize, so finalization stays registered if it
        /// throws.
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
            // Only the first call clears the pointer.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        /// <summary>
        /// Runs only if finalization was not suppressed.
        /// </summary>
        ~HSPatternLocatorNET()
        {
            Dispose(false);
        }

        private bool mDisposed;

        /// <summary>
        /// Empties the calling thread's holds on the shared lock, reader holds first and writer
        /// holds second.
        /// </summary>
        protected void ReleaseLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                // Repeats until no reader hold is reported, so nested acquisitions are all
                // released.
                while (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
                {
                    HSLockNET.mReaderWriterLock.ReleaseReaderLock();
                }
            }
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                while (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
                {
                    HSLockNET.mReaderWriterLock.ReleaseWriterLock();
                }
            }
        }



        /// <summary>
        /// Releases one reader hold when one is held.
        /// </summary>
        protected void ReleaseReaderLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }
        }



        /// <summary>
        /// Releases one writer hold when one is held.
        /// </summary>
        protected void ReleaseWriterLock()
        {
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseWriterLock();
            }
        }



        /// <summary>
        /// Stores the pointer as given, including null.
        /// </summary>
        public unsafe HSPatternLocatorNET([MarshalAs(UnmanagedType.U1)] bool FromBaseClass, HSPatternLocator* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }



        /// <summary>
        /// Finalization is suppressed first, so Dispose(false) runs only this once.
        /// </summary>
        public void FinalizeNow()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
        }
    }
}
