/*
 * Wraps a native lite model object passed in by pointer and publishes its enums and four scene
 * names. The constructor stores the pointer. Dispose, the finalizer and FinalizeNow all reach
 * Dispose(bool), which clears it once. The static constructor builds the names from native text
 * when the type first initializes. The lock helpers release holds on the lock shared through
 * HSLockNET.
 */
using System;
using System.Runtime.InteropServices;

namespace HexSightNet
{
    public partial class HSModelLiteNET : IDisposable
    {
        /// <summary>
        /// Only values 0 to 3 exist here, fewer than the locator enums of the same name, which go
        /// up to 6.
        /// </summary>
        public enum hsContrastThresholdMode
        {
            hsAdaptiveLowSensitivity = 0,
            hsAdaptiveNormalSensitivity = 1,
            hsAdaptiveHighSensitivity = 2,
            hsFixedValue = 3,
        };
        public enum hsModelScene
        {
            hsOutline = 0,
            hsDetail = 1,
        };
        /// <summary>
        /// Values run from 0 (none) to 4 (all) in order, so a larger value names a larger selection
        /// step.
        /// </summary>
        public enum hsModelFeatureSelection
        {
            hsFeatureSelectionNone = 0,
            hsFeatureSelectionLess = 1,
            hsFeatureSelectionNormal = 2,
            hsFeatureSelectionMore = 3,
            hsFeatureSelectionAll = 4,
        };
        private bool mAttached;
        /// <summary>
        /// Raw pointer to the native model. It is null after the first Dispose, so callers must
        /// check it before use.
        /// </summary>
        public unsafe HSModelLite* mImplementation;
        /// <summary>
        /// Set by the static constructor. These are public and writable, so a change here is seen
        /// by all instances.
        /// </summary>
        public static string hsModelImageName;
        public static string hsModelOutlineContoursName;
        public static string hsModelDetailContoursName;
        public static string hsModelOptimizerViewName;

        /// <summary>
        /// Standard dispose pattern: Dispose(true) lets go of the native object, then finalization is
        /// skipped because nothing is left to let go of.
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
            // Repeat calls change nothing once the flag is set.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        /// <summary>
        /// Runs only if finalization was not suppressed, and does the same work as Dispose().
        /// </summary>
        ~HSModelLiteNET()
        {
            Dispose(false);
        }

        private bool mDisposed;

        /// <summary>
        /// Clears every reader hold and then every writer hold the calling thread has on the shared
        /// lock.
        /// </summary>
        protected void ReleaseLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                // Keeps releasing while a reader hold remains, so two nested acquisitions take two
                // releases.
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
        /// Releases one reader hold if there is one; otherwise it does nothing.
        /// </summary>
        protected void ReleaseReaderLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }
        }



        /// <summary>
        /// Releases one writer hold if there is one; otherwise it does nothing.
        /// </summary>
        protected void ReleaseWriterLock()
        {
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseWriterLock();
            }
        }



        /// <summary>
        /// Stores the pointer as given, including null, and starts the wrapper as not disposed.
        /// </summary>
        public unsafe HSModelLiteNET([MarshalAs(UnmanagedType.U1)] bool FromBaseClass, HSModelLite* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }



        /// <summary>
        /// Finalization is suppressed before Dispose(false) runs, so the finalizer will not repeat
        /// it.
        /// </summary>
        public void FinalizeNow()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
        }



        /// <summary>
        /// Runs once before first use. Each name is a managed string built from native text at that
        /// moment.
        /// </summary>
        static unsafe HSModelLiteNET()
        {
            HSModelLiteNET.hsModelImageName = new string(*Module1.ox);
            HSModelLiteNET.hsModelOutlineContoursName = new string(*Module1.pc);
            HSModelLiteNET.hsModelDetailContoursName = new string(*Module1.ov);
            HSModelLiteNET.hsModelOptimizerViewName = new string(*Module1.pe);
        }
    }
}
