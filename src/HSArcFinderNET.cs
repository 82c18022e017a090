/*
 * Wraps a pointer to a native HSArcFinder that the caller keeps owning, and publishes the arc
 * finder's option enums and parameter limits. The static constructor runs once, before the type is
 * first used, and copies ten numeric limits and two scene names from native statics into the
 * public statics; nothing refreshes them afterwards. Disposing an instance, through Dispose(),
 * delete() or the finalizer, only nulls mImplementation once and frees nothing. The lock helpers
 * release the calling thread's holds on the shared ReaderWriterLock in HSLockNET.
 */
using System;
using System.Runtime.InteropServices;
using HexSightNet;

namespace HexSightNet
{
    public unsafe partial class HSArcFinderNET : System.IDisposable
    {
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
            // Runs once per instance; later calls find mDisposed set and return.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        ~HSArcFinderNET()
        {
            Dispose(false);
        }

        protected void ReleaseLock()
        {
            // The loop is needed because the lock is reentrant: a thread that acquired the reader
            // lock three times needs three releases before IsReaderLockHeld turns false.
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
        public HSArcFinder* mImplementation;

        /// <summary>
        /// Stores the pointer as attached; nothing in this class ever frees it.
        /// </summary>
        public HSArcFinderNET([MarshalAs(UnmanagedType.U1)]bool FromBaseClass, HSArcFinder* Object)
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

        /// <summary>
        /// The adaptive modes take 0 to 2 in order of rising sensitivity, and hsFixedValue is 3.
        /// </summary>
        public enum hsContrastThresholdMode
        {
            hsFixedValue = 3,
            hsAdaptiveHighSensitivity = 2,
            hsAdaptiveNormalSensitivity = 1,
            hsAdaptiveLowSensitivity = 0
        }

        public enum hsCoordinateSystem
        {
            hsTool = 3,
            hsObject = 2,
            hsWorld = 1,
            hsImage = 0
        }

        public enum hsFitMode
        {
            hsCenter = 2,
            hsRadius = 1,
            hsBoth = 0
        }

        public enum hsOutputArcAngle
        {
            hsEndAngle = 1,
            hsStartAngle = 0
        }

        public enum hsOutputArcPoint
        {
            hsCenterPoint = 2,
            hsEndPoint = 1,
            hsStartPoint = 0
        }

        /// <summary>
        /// Adds hsDontCare = 3 on top of the three polarity values that the caliper and edge
        /// locator enums have.
        /// </summary>
        public enum hsPolarityMode
        {
            hsDontCare = 3,
            hsEither = 2,
            hsLightToDark = 1,
            hsDarkToLight = 0
        }

        public enum hsProcessingFormat
        {
            hsGreyScale = 1,
            hsNative = 0
        }

        public enum hsSearchMode
        {
            hsArcClosestToOutside = 3,
            hsArcClosestToInside = 2,
            hsArcClosestToGuideline = 1,
            hsBestArc = 0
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

        /// <summary>
        /// Copied from the native arc finder when the type initializes, by the static constructor
        /// below.
        /// </summary>
        public static int hsMinimumContrastThreshold;
        /// <summary>
        /// Assigning to these public statics changes only the managed copy, not the native value it
        /// came from.
        /// </summary>
        public static int hsMaximumContrastThreshold;
        public static int hsMinimumSubsamplingLevel;
        public static int hsMaximumSubsamplingLevel;
        public static int hsMinimumPositioningLevel;
        public static int hsMaximumPositioningLevel;
        /// <summary>
        /// The arc percentage and angle deviation bounds are float, while the level and threshold
        /// bounds are int.
        /// </summary>
        public static float hsMinimumArcPercentage;
        public static float hsMaximumArcPercentage;
        public static float hsMinimumAngleDeviation;
        public static float hsMaximumAngleDeviation;
        public static string hsFilteredSceneName;
        public static string hsEdgeSceneName;

        /// <summary>
        /// Copies each static above from the native static of the same name, once, when the type
        /// initializes; later native changes are not seen.
        /// </summary>
        static unsafe HSArcFinderNET()
        {
            // Reads through the native pointer, so the value copied is whatever the native static
            // holds at this moment.
            HSArcFinderNET.hsMinimumContrastThreshold = *HSArcFinder.hsMinimumContrastThreshold;
            HSArcFinderNET.hsMaximumContrastThreshold = *HSArcFinder.hsMaximumContrastThreshold;
            HSArcFinderNET.hsMinimumSubsamplingLevel = *HSArcFinder.hsMinimumSubsamplingLevel;
            HSArcFinderNET.hsMaximumSubsamplingLevel = *HSArcFinder.hsMaximumSubsamplingLevel;
            HSArcFinderNET.hsMinimumPositioningLevel = *HSArcFinder.hsMinimumPositioningLevel;
            HSArcFinderNET.hsMaximumPositioningLevel = *HSArcFinder.hsMaximumPositioningLevel;
            HSArcFinderNET.hsMinimumArcPercentage = *HSArcFinder.hsMinimumArcPercentage;
            HSArcFinderNET.hsMaximumArcPercentage = *HSArcFinder.hsMaximumArcPercentage;
            HSArcFinderNET.hsMinimumAngleDeviation = *HSArcFinder.hsMinimumAngleDeviation;
            HSArcFinderNET.hsMaximumAngleDeviation = *HSArcFinder.hsMaximumAngleDeviation;
            // new string copies characters from the pointer read here up to the first null
            // terminator, so the managed name is a separate copy.
            HSArcFinderNET.hsFilteredSceneName = new string(*HSArcFinder.hsFilteredSceneName);
            HSArcFinderNET.hsEdgeSceneName = new string(*HSArcFinder.hsEdgeSceneName);
        }
    }

} // HexSightNet
