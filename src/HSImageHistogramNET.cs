/*
 * Wraps a native HSImageHistogram through a raw pointer and mirrors its coordinate-system and unit
 * choices as nested enums. The constructor sets the pointer once, and the first of Dispose,
 * Destroy or finalization clears it. The protected helpers release the static lock in HSLockNET.
 */
using System;

namespace HexSightNet
{
    public partial class HSImageHistogramNET : IDisposable
    {
        #region Enums

        /// <summary>
        /// This enum stops at hsTool (3) and is a type of its own, so values from another class's
        /// hsCoordinateSystem need a cast.
        /// </summary>
        public enum hsCoordinateSystem
        {
            hsTool = 3,
            hsObject = 2,
            hsWorld =1,
            hsImage =0,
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
            hsDegree = 1,
            hsRadian = 0,
        };
        #endregion
        #region Instance Variables

        private bool mAttached;
        private bool mDisposed;

        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Stores the pointer without a null check or copy; the native histogram object must stay
        /// valid while the wrapper uses it.
        /// </summary>
        public unsafe HSImageHistogramNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass,
                                      HSImageHistogram* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }

        #region IDisposable Members

        /// <summary>
        /// SuppressFinalize after the explicit release keeps the finalizer from releasing the native
        /// object again.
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
            // After the first call mDisposed is true, so a second Dispose, Destroy or the
            // finalizer does nothing.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        ~HSImageHistogramNET()
        {
            Dispose(false);
        }
        #endregion

        #endregion
        #region Public Methods

        #region Release Locks

        /// <summary>
        /// Releases all reader levels first, then all writer levels, repeating each release while
        /// its Held flag stays true.
        /// </summary>
        protected void ReleaseLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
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

        protected void ReleaseReaderLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }
        }

        protected void ReleaseWriterLock()
        {
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseWriterLock();
            }
        }
        #endregion
        #endregion

        #region Internal Properties
        
        public unsafe HSImageHistogram* mImplementation;
        
        #endregion
        #region Public Methods

        public void Destroy()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
            
        }

        #endregion
    }
}
