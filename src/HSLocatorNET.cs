/*
 * Wraps a native locator object passed in by pointer and publishes its enums, search limits and
 * scene names to managed callers. The constructor stores the pointer, and every release path runs
 * through Dispose(bool), which clears that pointer once. The static constructor copies ten integer
 * limits, paired as minimum and maximum for contrast, outline, detail, recognition and
 * positioning, plus six names including a mask name. The lock helpers release holds on the lock
 * shared through HSLockNET, which every wrapper here uses.
 */
using System;
using System.Runtime.InteropServices;

namespace HexSightNet
{
    public partial class HSLocatorNET : IDisposable
    {
        /// <summary>
        /// These are the only negative values in this class's enums, -1 and -2, which keeps them
        /// apart from every zero-or-positive value elsewhere.
        /// </summary>
        public enum hsContourParameters
        {
            hsCustom = -1,
            hsAllModels = -2,
        };
        public enum hsContrastPolarity
        {
            hsNormal = 0,
            hsReverse = 1,
            hsNormalAndReverse = 2,
            hsDontCare = 3,
        };
        /// <summary>
        /// Values 0 to 6 are explicit. Members 4 to 6 have no counterpart in the model wrappers'
        /// enum of the same name, which stops at 3.
        /// </summary>
        public enum hsContrastThresholdMode
        {
            hsAdaptiveLowSensitivity = 0,
            hsAdaptiveNormalSensitivity = 1,
            hsAdaptiveHighSensitivity = 2,
            hsFixedValue = 3,
            hsModelsMode = 4,
            hsModelsValue = 5,
            hsModelsValueAndMode = 6,
        };
        public enum hsCoordinateSystem
        {
            hsImage = 0,
            hsWorld = 1,
            hsObject = 2,
            hsTool = 3,
        };
        /// <summary>
        /// Values run from 0 to 14 with no gaps. Each member from 9 on carries the same name as an
        /// earlier member plus Precise.
        /// </summary>
        public enum hsInstanceOrdering
        {
            hsEvidence = 0,
            hsLeftToRight = 1,
            hsRightToLeft = 2,
            hsTopToBottom = 3,
            hsBottomToTop = 4,
            hsQuality = 5,
            hsDistanceImage = 6,
            hsDistanceWorld = 7,
            hsShadingConsistency = 8,
            hsLeftToRightPrecise = 9,
            hsRightToLeftPrecise = 10,
            hsTopToBottomPrecise = 11,
            hsBottomToTopPrecise = 12,
            hsDistanceImagePrecise = 13,
            hsDistanceWorldPrecise = 14,
        };
        /// <summary>
        /// Adds hsMatchedModel = 2 on top of the two modes in the lite locator's enum of the same
        /// name.
        /// </summary>
        public enum hsLocatorOutputMode
        {
            hsNoGraphics = 0,
            hsTransformedModel = 1,
            hsMatchedModel = 2,
        };
        public enum hsModelBasedMode
        {
            hsAbsolute = 0,
            hsRelative = 1,
        };
        public enum hsProcessingFormat
        {
            hsNative = 0,
            hsGreyScale = 1,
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
        /// Raw pointer to the native locator. It is null once Dispose has run, so callers must
        /// check it before dereferencing.
        /// </summary>
        public unsafe HSLocator* mImplementation;
        /// <summary>
        /// Each static below is set once by the static constructor and stays public and writable
        /// afterwards.
        /// </summary>
        public static int hsMinimumContrastThreshold;
        public static int hsMaximumContrastThreshold;
        public static int hsMinimumOutlineLevel;
        public static int hsMaximumOutlineLevel;
        public static int hsMinimumDetailLevel;
        public static int hsMaximumDetailLevel;
        public static int hsMinimumRecognitionLevel;
        public static int hsMaximumRecognitionLevel;
        public static int hsMinimumPositioningLevel;
        public static int hsMaximumPositioningLevel;
        public static string hsModelImageName;
        public static string hsModelMaskName;
        public static string hsModelOutlineFeaturesName;
        public static string hsModelDetailFeaturesName;
        public static string hsModelOutlineContoursName;
        public static string hsModelDetailContoursName;

        /// <summary>
        /// Dispose(true) is called before SuppressFinalize. If it threw, the finalizer would still
        /// run later.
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
            // Only the first call clears the pointer; later calls from any release path change
            // nothing.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        /// <summary>
        /// Reached only if finalization was not suppressed. It passes false, which Dispose(bool)
        /// handles the same way as true.
        /// </summary>
        ~HSLocatorNET()
        {
            Dispose(false);
        }

        private bool mDisposed;

        /// <summary>
        /// Empties the calling thread's holds on the shared lock, reader holds before writer holds.
        /// </summary>
        protected void ReleaseLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                // Repeats until no reader hold remains, so a thread that acquired the lock twice
                // is released twice.
                while (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
                {
                    HSLockNET.mReaderWriterLock.ReleaseReaderLock();
                }
            }
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                // The same loop for writer holds: it keeps releasing until the lock reports none.
                while (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
                {
                    HSLockNET.mReaderWriterLock.ReleaseWriterLock();
                }
            }
        }



        /// <summary>
        /// Releases at most one reader hold, and skips the release when the thread holds none.
        /// </summary>
        protected void ReleaseReaderLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }
        }



        /// <summary>
        /// Releases at most one writer hold, and skips the release when the thread holds none.
        /// </summary>
        protected void ReleaseWriterLock()
        {
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseWriterLock();
            }
        }



        /// <summary>
        /// Stores the given native pointer unchanged and marks the wrapper as not disposed.
        /// </summary>
        public unsafe HSLocatorNET([MarshalAs(UnmanagedType.U1)] bool FromBaseClass, HSLocator* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }



        /// <summary>
        /// Suppresses finalization first, so Dispose(false) is the last release this object goes
        /// through.
        /// </summary>
        public void FinalizeNow()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
        }



        /// <summary>
        /// Runs once per process before the type is first used. Limits are copied by value, so a
        /// later change in native storage does not reach these fields.
        /// </summary>
        static unsafe HSLocatorNET()
        {
            HSLocatorNET.hsMinimumContrastThreshold = *Module1.pu;
            HSLocatorNET.hsMaximumContrastThreshold = *Module1.pr;
            HSLocatorNET.hsMinimumOutlineLevel = *Module1.pk;
            HSLocatorNET.hsMaximumOutlineLevel = *Module1.pj;
            HSLocatorNET.hsMinimumDetailLevel = *Module1.pm;
            HSLocatorNET.hsMaximumDetailLevel = *Module1.pp;
            HSLocatorNET.hsMinimumRecognitionLevel = *Module1.pq;
            HSLocatorNET.hsMaximumRecognitionLevel = *Module1.po;
            HSLocatorNET.hsMinimumPositioningLevel = *Module1.pi;
            HSLocatorNET.hsMaximumPositioningLevel = *Module1.px;
            // Each name is built as a new managed string from native text when the type
            // initializes.
            HSLocatorNET.hsModelImageName = new string(*Module1.ps);
            HSLocatorNET.hsModelMaskName = new string(*Module1.ph);
            HSLocatorNET.hsModelOutlineFeaturesName = new string(*Module1.pl);
            HSLocatorNET.hsModelDetailFeaturesName = new string(*Module1.pw);
            HSLocatorNET.hsModelOutlineContoursName = new string(*Module1.pz);
            HSLocatorNET.hsModelDetailContoursName = new string(*Module1.pg);
        }
    }
}
