/*
 * Wraps a native locator-lite object passed in by pointer and publishes its enums, value limits
 * and scene names to managed callers. The constructor only stores the pointer. Dispose, the
 * finalizer and FinalizeNow all end in Dispose(bool), which clears the pointer on its first call.
 * The static constructor copies six integer limits and five names out of native storage when the
 * type first initializes. The three lock helpers act on the lock shared through HSLockNET, so they
 * affect every wrapper that uses that lock, not just this instance.
 */
using System;
using System.Runtime.InteropServices;

namespace HexSightNet
{
    public partial class HSLocatorLiteNET : IDisposable
    {
        /// <summary>
        /// Every member has an explicit number, so reordering members keeps their values. An int
        /// cast to this type does not have to match any member.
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
        public enum hsLocatorOutputMode
        {
            hsNoGraphics = 0,
            hsTransformedModel = 1,
        };
        private bool mAttached;
        /// <summary>
        /// Public raw pointer to the native object. It becomes null after the first Dispose, so
        /// callers must check it before dereferencing.
        /// </summary>
        public unsafe HSLocatorLite* mImplementation;
        /// <summary>
        /// Filled once by the static constructor. These are plain public fields, so any caller can
        /// overwrite them, and the new value is seen by every instance.
        /// </summary>
        public static int hsMinimumContrastThreshold;
        public static int hsMaximumContrastThreshold;
        public static int hsMinimumOutlineLevel;
        public static int hsMaximumOutlineLevel;
        public static int hsMinimumDetailLevel;
        public static int hsMaximumDetailLevel;
        public static string hsModelImageName;
        public static string hsModelOutlineFeaturesName;
        public static string hsModelDetailFeaturesName;
        public static string hsModelOutlineContoursName;
        public static string hsModelDetailContoursName;

        /// <summary>
        /// Dispose(true) runs before SuppressFinalize. If it threw, finalization would stay
        /// registered and the finalizer would try again later.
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
            // The flag turns repeat calls from Dispose, FinalizeNow or the finalizer into no-ops;
            // only the first call changes anything.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        /// <summary>
        /// Reached only when neither Dispose nor FinalizeNow has suppressed finalization.
        /// Dispose(bool) does the same work for false as for true.
        /// </summary>
        ~HSLocatorLiteNET()
        {
            Dispose(false);
        }

        private bool mDisposed;

        /// <summary>
        /// Drops every hold the calling thread has on the shared lock, reader holds first and
        /// writer holds second.
        /// </summary>
        protected void ReleaseLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                // Loops until the lock stops reporting a reader hold, so nested acquisitions by
                // this thread are all undone. For example, three reader acquisitions take three
                // passes.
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
        /// Releases one reader hold, and only when the calling thread has one. A call without a
        /// hold does nothing.
        /// </summary>
        protected void ReleaseReaderLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }
        }



        /// <summary>
        /// Releases one writer hold, and only when the calling thread has one. Nested writer holds
        /// beyond that one stay in place.
        /// </summary>
        protected void ReleaseWriterLock()
        {
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseWriterLock();
            }
        }



        /// <summary>
        /// Attaches to a native object owned by the caller. The pointer is stored exactly as given,
        /// including null.
        /// </summary>
        public unsafe HSLocatorLiteNET([MarshalAs(UnmanagedType.U1)] bool FromBaseClass, HSLocatorLite* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }



        /// <summary>
        /// Finalization is suppressed before Dispose(false) runs, so the finalizer cannot repeat
        /// the work later.
        /// </summary>
        public void FinalizeNow()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
        }



        /// <summary>
        /// Runs once before the type is first used. Each limit is read through its native pointer
        /// at that moment and copied, so later native changes are not seen.
        /// </summary>
        static unsafe HSLocatorLiteNET()
        {
            HSLocatorLiteNET.hsMinimumContrastThreshold = *Module1.oq;
            HSLocatorLiteNET.hsMaximumContrastThreshold = *Module1.pd;
            HSLocatorLiteNET.hsMinimumOutlineLevel = *Module1.pb;
            HSLocatorLiteNET.hsMaximumOutlineLevel = *Module1.oy;
            HSLocatorLiteNET.hsMinimumDetailLevel = *Module1.ou;
            HSLocatorLiteNET.hsMaximumDetailLevel = *Module1.oz;
            // Each name becomes a managed string built from native text at type initialization.
            HSLocatorLiteNET.hsModelImageName = new string(*Module1.ow);
            HSLocatorLiteNET.hsModelOutlineFeaturesName = new string(*Module1.ot);
            HSLocatorLiteNET.hsModelDetailFeaturesName = new string(*Module1.op);
            HSLocatorLiteNET.hsModelOutlineContoursName = new string(*Module1.os);
            HSLocatorLiteNET.hsModelDetailContoursName = new string(*Module1.pa);
        }
    }
}
