/*
 * Wraps a native model object passed in by pointer and publishes its enums and five scene names,
 * including a mask name. The constructor stores the pointer, and every release path ends in
 * Dispose(bool), which clears the pointer on its first call. The static constructor builds the
 * names from native text at type initialization. The lock helpers release holds on the lock shared
 * through HSLockNET.
 */
using System;
using System.Runtime.InteropServices;

namespace HexSightNet
{
    public partial class HSModelNET : IDisposable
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
        public enum hsModelScene
        {
            hsOutline = 0,
            hsDetail = 1,
        };
        /// <summary>
        /// Values are ordered from 0 (none) to 4 (all).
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
        /// Raw pointer to the native model. It becomes null after Dispose, so callers must check it
        /// before dereferencing.
        /// </summary>
        public unsafe HSModel* mImplementation;
        public static string hsModelImageName;
        public static string hsModelMaskName;
        public static string hsModelOutlineContoursName;
        public static string hsModelDetailContoursName;
        public static string hsModelOptimizerViewName;

        /// <summary>
        /// Dispose(true) comes first. SuppressFinalize is reached only if that call returns
        /// normally.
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
            // Only the first call has an effect; the flag stops any later change.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        /// <summary>
        /// Reached only if neither Dispose nor FinalizeNow ran first.
        /// </summary>
        ~HSModelNET()
        {
            Dispose(false);
        }

        private bool mDisposed;

        /// <summary>
        /// Releases all of the calling thread's holds on the shared lock, reader holds before
        /// writer holds.
        /// </summary>
        protected void ReleaseLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                // Loops until no reader hold is reported, so nested acquisitions are fully undone.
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
        /// Releases one reader hold, and only when the thread has one.
        /// </summary>
        protected void ReleaseReaderLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }
        }



        /// <summary>
        /// Releases one writer hold, and only when the thread has one.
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
        public unsafe HSModelNET([MarshalAs(UnmanagedType.U1)] bool FromBaseClass, HSModel* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }



        /// <summary>
        /// Suppresses finalization before releasing, so the release happens only once.
        /// </summary>
        public void FinalizeNow()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
        }



        /// <summary>
        /// Runs once before the type is first used. Each name is copied from native text into a
        /// managed string.
        /// </summary>
        static unsafe HSModelNET()
        {
            HSModelNET.hsModelImageName = new string(*Module1.pt);
            HSModelNET.hsModelMaskName = new string(*Module1.pf);
            HSModelNET.hsModelOutlineContoursName = new string(*Module1.py);
            HSModelNET.hsModelDetailContoursName = new string(*Module1.pv);
            HSModelNET.hsModelOptimizerViewName = new string(*Module1.pn);
        }
    }
}
