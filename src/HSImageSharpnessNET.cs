/*
 * Wraps a native HSImageSharpness through a raw pointer and mirrors its scale, coordinate and unit
 * choices as nested enums. The constructor sets the pointer, and Dispose(bool) clears it once,
 * whichever of Dispose, Destroy or the finalizer comes first. The protected helpers release the
 * static lock in HSLockNET.
 */
using System;

namespace HexSightNet
{
    public partial class HSImageSharpnessNET:IDisposable
    {
        #region Enums

        public enum hsCoordinateSystem
        {
            hsTool = 3,
            hsObject = 2,
            hsWorld = 1,
            hsImage = 0,
        };


        /// <summary>
        /// hsScaleAutomatic is -1, below the fixed scales 0 to 3. So an unset field or
        /// default(hsSharpnessHistoryScale) is hsScale0100 (0), not hsScaleAutomatic.
        /// </summary>
        public enum hsSharpnessHistoryScale
        {
            hsScale1000 = 3,
            hsScale0500 = 2,
            hsScale0250 = 1,
            hsScale0100 = 0,
            hsScaleAutomatic=-1,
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
        /// Keeps the pointer without a null check or a copy, so the native object has to stay valid
        /// while it is used through mImplementation.
        /// </summary>
        public unsafe HSImageSharpnessNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass,
                                      HSImageSharpness* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }

        #region IDisposable Members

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

        ~HSImageSharpnessNET()
        {
            Dispose(false);
        }
        #endregion

        #endregion
        #region Public Methods

        #region Release Locks

        /// <summary>
        /// Drains reader levels first, then writer levels, calling each release again while its
        /// Held flag stays true.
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
        
        public unsafe HSImageSharpness* mImplementation;
        
        #endregion
        #region Public Methods

        /// <summary>
        /// Ends in the same state as Dispose(): finalization suppressed, pointer null and mDisposed
        /// true.
        /// </summary>
        public void Destroy()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
            
        }

        #endregion
    }
}
