/*
 * Holds a pointer to a native HSException. Dispose, Destroy and the finalizer all clear that
 * pointer through Dispose(bool), once. The protected helpers release the static lock in HSLockNET
 * shared with the other wrapper classes.
 */
using System;

namespace HexSightNet
{
    public partial class HSExceptionNET:IDisposable
    {
     #region Instance Variables

        private bool mAttached;
        private bool mDisposed;

        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Stores the exception pointer without checking or copying it; the native object has to
        /// stay valid while code reads it through mImplementation.
        /// </summary>
        public unsafe HSExceptionNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass,
                                      HSException* Exception)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Exception;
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
            // Only mDisposed decides; disposing is not read, so explicit and finalizer calls do
            // the same.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        ~HSExceptionNET()
        {
            Dispose(false);
        }
        #endregion

        #endregion
        #region Public Methods

        #region Release Locks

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
        
        public unsafe HSException* mImplementation;
        
        #endregion
        #region Public Methods

        /// <summary>
        /// Suppresses finalization first and then disposes, ending in the same state as Dispose().
        /// </summary>
        public void Destroy()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
            
        }

        #endregion
    }
}
