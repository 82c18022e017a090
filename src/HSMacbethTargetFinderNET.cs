/*
 * Wraps a native target-finder object passed in by pointer and defines the status codes it
 * reports. The constructor only records the pointer. Dispose, the finalizer and FinalizeNow lead
 * into Dispose(bool), which clears the pointer once. The lock helpers release holds on the lock
 * shared through HSLockNET.
 */
using System;
using System.Runtime.InteropServices;

namespace HexSightNet
{
    public partial class HSMacbethTargetFinderNET : IDisposable
    {
        /// <summary>
        /// 0 means success and the failure codes run from 10 to 16. No member has a value from 1 to
        /// 9.
        /// </summary>
        public enum hsMacbethTargetFinderStatus
        {
            hsSuccess = 0,
            hsInternalError = 10,
            hsOutOfImage = 11,
            hsNoContours = 12,
            hsNoContoursInboundary = 13,
            hsNoSquares = 14,
            hsNoGrid = 15,
            hsNotFound = 16,
        };
        private bool mAttached;
        /// <summary>
        /// Raw pointer to the native object. It is null after the first Dispose, so callers must
        /// check it before use.
        /// </summary>
        public unsafe HSMacbethTargetFinder* mImplementation;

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
            // The flag lets only the first call clear the pointer.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        ~HSMacbethTargetFinderNET()
        {
            Dispose(false);
        }

        private bool mDisposed;

        /// <summary>
        /// Releases every reader hold and then every writer hold the calling thread has on the
        /// shared lock.
        /// </summary>
        protected void ReleaseLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                // Loops until no reader hold is reported, so nested acquisitions are all undone.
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
        /// Releases a single reader hold, and only when one is held.
        /// </summary>
        protected void ReleaseReaderLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }
        }



        /// <summary>
        /// Releases a single writer hold, and only when one is held.
        /// </summary>
        protected void ReleaseWriterLock()
        {
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseWriterLock();
            }
        }



        /// <summary>
        /// Keeps the pointer as given; a null pointer is accepted.
        /// </summary>
        public unsafe HSMacbethTargetFinderNET([MarshalAs(UnmanagedType.U1)] bool FromBaseClass, HSMacbethTargetFinder* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }



        /// <summary>
        /// Suppressing first keeps the finalizer from running Dispose(false) a second time.
        /// </summary>
        public void FinalizeNow()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
        }
    }
}
