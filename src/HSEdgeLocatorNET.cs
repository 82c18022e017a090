/*
 * Wraps a native HSEdgeLocator through a raw pointer and mirrors its option sets as nested enums.
 * An instance only stores the pointer it is given. Dispose, Destroy and the finalizer all end in
 * Dispose(bool), which clears it on the first call. The protected helpers release the static lock
 * in HSLockNET that the other wrapper classes release too.
 */
using System;

namespace HexSightNet
{
    public partial class HSEdgeLocatorNET:IDisposable
    {
        #region Enums

        /// <summary>
        /// hsAllConstraints (3) equals hsPosition | hsMagnitude, that is 1 | 2. hsNone is 0, so a
        /// field that was never set reads as hsNone.
        /// </summary>
        public enum hsConstraint
        {
            hsMagnitude = 2,
            hsPosition=1,
            hsNone=0,
            hsAllConstraints=3,
        };

        public enum hsCoordinateSystem
        {
            hsTool = 3,
            hsObject = 2,
            hsWorld = 1,
            hsImage = 0,
            
        };

        /// <summary>
        /// Numbering starts at 1 and nothing is 0, so default(hsMagnitudeConstraintIndex) is
        /// neither hsBase nor hsTop.
        /// </summary>
        public enum hsMagnitudeConstraintIndex
        {
            hsTop =2,
            hsBase =1,
        };
        
        public enum hsPolarityMode
        {
            hsEither=2,
            hsLightToDark=1,
            hsDarkToLight=0,                        
        };

        /// <summary>
        /// This also starts at 1, with hsBaseLeft, and runs up to hsBaseRight at 4; 0 names no
        /// member.
        /// </summary>
        public enum hsPositionConstraintIndex
        {
            hsBaseRight=4,
            hsTopRight=3,
            hsTopLeft=2,
            hsBaseLeft=1,
        };

        public enum hsProcessingFormat
        {
            hsGreyScale=1,
            hsNative=0,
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
            hsDegree=1,
            hsRadian=0,
        };
        #endregion
        #region Instance Variables

        private bool mAttached;
        private bool mDisposed;

        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Keeps the pointer as given, with no null check or copy, so the native locator has to
        /// outlive all use through mImplementation.
        /// </summary>
        public unsafe HSEdgeLocatorNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass,
                                      HSEdgeLocator* Object)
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

        ~HSEdgeLocatorNET()
        {
            Dispose(false);
        }
        #endregion

        #endregion
        #region Public Methods

        #region Release Locks

        /// <summary>
        /// Drains every reader level, then every writer level, looping while each Held flag stays
        /// true.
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
        
        public unsafe HSEdgeLocator* mImplementation;
        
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
