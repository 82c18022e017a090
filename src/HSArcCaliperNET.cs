/*
 * Wraps a pointer to a native HSArcCaliper that stays owned by whoever passed it in, and carries
 * the option enums used with it. The constructor stores the pointer. Dispose(), delete() and the
 * finalizer all go through Dispose(bool), which nulls the pointer once and frees nothing. The lock
 * helpers act on the static ReaderWriterLock in HSLockNET, which the other wrappers here share,
 * and they drop only holds taken by the calling thread. After disposal mImplementation is null, so
 * code that reads it afterwards gets a null pointer.
 */
using System;
using System.Runtime.InteropServices;
using HexSightNet;

namespace HexSightNet
{
    public unsafe partial class HSArcCaliperNET : System.IDisposable
    {
        /// <summary>
        /// Runs the shared release path, then stops the finalizer from running it a second time.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lets go of the native object on the first call only. It was handed in attached, so it
        /// belongs to the caller and is never deleted here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // mDisposed makes a second call from any of the three entry points do nothing.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        ~HSArcCaliperNET()
        {
            Dispose(false);
        }

        protected void ReleaseLock()
        {
            // ReaderWriterLock counts nested acquisitions per thread and each release removes one,
            // so the loop repeats until the count reaches zero; a thread that took the reader lock
            // twice releases it twice here.
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                do {
                    HSLockNET.mReaderWriterLock.ReleaseReaderLock();
                } while (HSLockNET.mReaderWriterLock.IsReaderLockHeld);
            }

            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                do {
                    HSLockNET.mReaderWriterLock.ReleaseWriterLock();
                } while (HSLockNET.mReaderWriterLock.IsWriterLockHeld);
            }
        }

        protected void ReleaseReaderLock()
        {
            // Drops one level only: after two reader acquisitions this leaves one still held.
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

        private bool mAttached;
        private bool mDisposed;
        /// <summary>
        /// Public raw pointer; it is null after disposal.
        /// </summary>
        public HSArcCaliper* mImplementation;

        public HSArcCaliperNET([MarshalAs(UnmanagedType.U1)]bool FromBaseClass, HSArcCaliper* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }

        public void delete()
        {
            System.GC.SuppressFinalize(this);
            Dispose(false);
        }

        public enum hsConstraint
        {
            hsAllConstraints = 3,
            hsMagnitude = 2,
            hsPosition = 1,
            hsNone = 0
        }

        public enum hsCoordinateSystem
        {
            hsTool = 3,
            hsObject = 2,
            hsWorld = 1,
            hsImage = 0
        }

        public enum hsMagnitudeConstraintIndex
        {
            hsTop = 2,
            hsBase = 1
        }

        public enum hsPolarityMode
        {
            hsEither = 2,
            hsLightToDark = 1,
            hsDarkToLight = 0
        }

        public enum hsPositionConstraintIndex
        {
            hsBaseRight = 4,
            hsTopRight = 3,
            hsTopLeft = 2,
            hsBaseLeft = 1
        }

        public enum hsProcessingFormat
        {
            hsGreyScale = 1,
            hsNative = 0
        }

        public enum hsProjectionMode
        {
            hsRadial = 1,
            hsAnnular = 0
        }

        public enum hsUnitsLength
        {
            hsCalibrationUnit = 8,
            hsMil = 7,
            hsInch = 6,
            hsFoot = 5,
            hsYard = 4,
            hsMicron = 3,
            hsMillimeter = 2,
            hsCentimeter = 1,
            hsMeter = 0
        }

        public enum hsUnitsOrientation
        {
            hsDegree = 1,
            hsRadian = 0
        }
    }

} // HexSightNet
