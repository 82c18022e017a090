/*
 * Wraps a native point finder object passed in by pointer and publishes its enums, six integer
 * limits and two scene names. The constructor stores the pointer. Dispose, the finalizer and
 * FinalizeNow all lead into Dispose(bool), which clears that pointer once. The static constructor
 * copies the limits and builds the names from native storage when the type first initializes. The
 * lock helpers release holds on the lock shared through HSLockNET, so they affect every wrapper
 * that uses it.
 */
using System;
using System.Runtime.InteropServices;

namespace HexSightNet
{
    public partial class HSPointFinderNET : IDisposable
    {
        /// <summary>
        /// Values 0 to 3 match the first four members of the locators' enums of the same name.
        /// </summary>
        public enum hsContrastThresholdMode
        {
            hsAdaptiveLowSensitivity = 0,
            hsAdaptiveNormalSensitivity = 1,
            hsAdaptiveHighSensitivity = 2,
            hsFixedValue = 3,
        };
        public enum hsCoordinateSystem
        {
            hsImage = 0,
            hsWorld = 1,
            hsObject = 2,
            hsTool = 3,
        };
        public enum hsInterpolatePositionMode
        {
            hsCorner = 0,
            hsIntersection = 1,
        };
        /// <summary>
        /// hsEither and hsDontCare are separate values, 2 and 3, beside the two definite
        /// directions.
        /// </summary>
        public enum hsPolarityMode
        {
            hsDarkToLight = 0,
            hsLightToDark = 1,
            hsEither = 2,
            hsDontCare = 3,
        };
        public enum hsProcessingFormat
        {
            hsNative = 0,
            hsGreyScale = 1,
        };
        /// <summary>
        /// Numbering starts at 1. A field of this type that is never set holds 0, which names no
        /// member.
        /// </summary>
        public enum hsSearchMode
        {
            hsPointClosestToGuideline = 1,
            hsPointWithMaximumNegativeXOffset = 2,
            hsPointWithMaximumPositiveXOffset = 3,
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
        /// Raw pointer to the native finder. It is null after the first Dispose, so callers must
        /// check it before dereferencing.
        /// </summary>
        public unsafe HSPointFinder* mImplementation;
        /// <summary>
        /// Limits are minimum and maximum pairs, each filled once by the static constructor and
        /// writable afterwards.
        /// </summary>
        public static int hsMinimumContrastThreshold;
        public static int hsMaximumContrastThreshold;
        public static int hsMinimumSubsamplingLevel;
        public static int hsMaximumSubsamplingLevel;
        public static int hsMinimumPositioningLevel;
        public static int hsMaximumPositioningLevel;
        /// <summary>
        /// Scene names built from native text by the static constructor.
        /// </summary>
        public static string hsFilteredSceneName;
        public static string hsEdgeSceneName;

        /// <summary>
        /// Dispose(true) runs before SuppressFinalize. If it threw, the finalizer would still run
        /// later.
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
            // The flag makes every call after the first a no-op.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        /// <summary>
        /// Runs only when finalization was not suppressed. It passes false, which Dispose(bool)
        /// treats the same as true.
        /// </summary>
        ~HSPointFinderNET()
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
                // Loops until no reader hold remains, so three nested acquisitions take three
                // passes.
                while (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
                {
                    HSLockNET.mReaderWriterLock.ReleaseReaderLock();
                }
            }
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                // The same loop for writer holds.
                while (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
                {
                    HSLockNET.mReaderWriterLock.ReleaseWriterLock();
                }
            }
        }



        /// <summary>
        /// Releases one reader hold, and only if the thread has one.
        /// </summary>
        protected void ReleaseReaderLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }
        }



        /// <summary>
        /// Releases one writer hold, and only if the thread has one.
        /// </summary>
        protected void ReleaseWriterLock()
        {
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseWriterLock();
            }
        }



        /// <summary>
        /// Attaches the given native pointer without checking it.
        /// </summary>
        public unsafe HSPointFinderNET([MarshalAs(UnmanagedType.U1)] bool FromBaseClass, HSPointFinder* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }



        /// <summary>
        /// Suppressing finalization first keeps the finalizer from repeating Dispose(false).
        /// </summary>
        public void FinalizeNow()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
        }



        /// <summary>
        /// Runs once before first use. Each limit is copied by value from its native pointer, so
        /// later native changes are not seen.
        /// </summary>
        static unsafe HSPointFinderNET()
        {
            HSPointFinderNET.hsMinimumContrastThreshold = *Module1.rw;
            HSPointFinderNET.hsMaximumContrastThreshold = *Module1.ru;
            HSPointFinderNET.hsMinimumSubsamplingLevel = *Module1.rp;
            HSPointFinderNET.hsMaximumSubsamplingLevel = *Module1.rv;
            HSPointFinderNET.hsMinimumPositioningLevel = *Module1.rq;
            HSPointFinderNET.hsMaximumPositioningLevel = *Module1.rt;
            // Each name becomes a managed string built from native text at type initialization.
            HSPointFinderNET.hsFilteredSceneName = new string(*Module1.rs);
            HSPointFinderNET.hsEdgeSceneName = new string(*Module1.rr);
        }
    }
}
