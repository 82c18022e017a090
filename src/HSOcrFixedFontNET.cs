/*
 * Wraps a native fixed-font text reader passed in by pointer and publishes its enums along with a
 * large set of defaults and limits. The static constructor fills those statics from the native
 * class's own statics when the type initializes, casting five int defaults straight to the enums
 * declared here. The constructor only stores the pointer, and Dispose, the finalizer and
 * FinalizeNow all lead to Dispose(bool), which clears it once. The lock helpers release holds on
 * the lock shared through HSLockNET.
 */
using System;
using System.Runtime.InteropServices;

namespace HexSightNet
{
    public partial class HSOcrFixedFontNET : IDisposable
    {
        /// <summary>
        /// Adds hsInternal = 4 on top of the four coordinate systems used by the other wrappers.
        /// </summary>
        public enum hsCoordinateSystem
        {
            hsImage = 0,
            hsWorld = 1,
            hsObject = 2,
            hsTool = 3,
            hsInternal = 4,
        };
        /// <summary>
        /// Values run from 0 to 9, three of them reserved. The highest usable value is published
        /// separately in hsMaximumFineTuneMethod.
        /// </summary>
        public enum hsOcrFineTuneMethod
        {
            hsTuneDetectSpace = 0,
            hsTuneNumberOfCharactersVary = 1,
            hsTuneDisablePreFilter = 2,
            hsTuneCharacterSizeSpaceVary = 3,
            hsTuneSpeedEnhance = 4,
            hsTuneRemoveNoise = 5,
            hsTuneReserved1 = 6,
            hsTuneReserved2 = 7,
            hsTuneSemiMChecksum = 8,
            hsTuneReserved3 = 9,
        };
        public enum hsOcrFontType
        {
            hsSemi = 0,
            hsOcrA = 1,
            hsOcrB = 2,
        };
        /// <summary>
        /// hsDefaultOcrMethod arrives as a native int cast to this type, so these numbers must
        /// match the native numbering.
        /// </summary>
        public enum hsOcrMethod
        {
            hsStandard = 0,
            hsDotMatrix = 1,
            hsDegraded = 2,
        };
        /// <summary>
        /// Values 0 to 10 with no gaps. The default algorithm arrives as a native int cast to this
        /// type.
        /// </summary>
        public enum hsOcrProcessing
        {
            hsNone = 0,
            hsInvert = 1,
            hsErode = 2,
            hsDilate = 3,
            hsOpen = 4,
            hsClose = 5,
            hsGaussian = 6,
            hsSharpen = 7,
            hsSharpenLow = 8,
            hsMedian = 9,
            hsHistogramStretching = 10,
        };
        /// <summary>
        /// Values have gaps: 4, 5 and 7 to 9 have no member. Each mirror member is its plain
        /// orientation plus 10, so hsUpsideDown is 2 and hsMirrorUpsideDown is 12.
        /// </summary>
        public enum hsOcrTextOrientation
        {
            hsNormal = 0,
            hsTopToBottom = 1,
            hsUpsideDown = 2,
            hsBottomToTop = 3,
            hsDelta = 6,
            hsMirrorNormal = 10,
            hsMirrorTopToBottom = 11,
            hsMirrorUpsideDown = 12,
            hsMirrorBottomToTop = 13,
        };
        /// <summary>
        /// hsUnknown = 2 sits alongside the two definite polarities. The default polarity is cast
        /// here from a native int.
        /// </summary>
        public enum hsOcrTextPolarity
        {
            hsLightOnDark = 0,
            hsDarkOnLight = 1,
            hsUnknown = 2,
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
        /// Raw pointer to the native reader. It is null after the first Dispose, so callers must
        /// check it before use.
        /// </summary>
        public unsafe HSOcrFixedFont* mImplementation;
        /// <summary>
        /// These defaults and limits are copied from the native reader by the static constructor
        /// below.
        /// </summary>
        public static int hsDefaultProcessingSize;
        /// <summary>
        /// Limits come in minimum and maximum pairs beside their defaults. A value set through the
        /// wrapper is expected to lie inside its pair, for example hsMinRowsToRead through
        /// hsMaxRowsToRead.
        /// </summary>
        public static int hsMinProcessingSize;
        public static int hsMaxProcessingSize;
        public static int hsDefaultRowsToRead;
        public static int hsMinRowsToRead;
        public static int hsMaxRowsToRead;
        public static int hsMaximumRows;
        public static int hsDefaultCharactersOnRow;
        public static int hsMinimumCharactersOnRow;
        public static int hsMaximumCharactersOnRow;
        public static int hsDefaultConfidence;
        public static int hsMinimumConfidence;
        public static int hsMaximumConfidence;
        public static int hsDefaultCharacterWidth;
        public static int hsDefaultCharacterHeight;
        public static int hsMinimumCharacterDimension;
        public static int hsMaximumCharacterDimension;
        /// <summary>
        /// The spacing values are floats, unlike the integer sizes and counts around them.
        /// </summary>
        public static float hsDefaultCharacterSpacing;
        public static float hsMinimumCharacterSpacing;
        public static float hsMaximumCharacterSpacing;
        public static int hsDefaultCharacterStrokeWidth;
        public static int hsMinimumCharacterStrokeWidth;
        public static int hsMaximumCharacterStrokeWidth;
        public static int hsDefaultStringLengthVariation;
        public static int hsMinimumStringLengthVariation;
        public static int hsMaximumStringLengthVariation;
        public static int hsMaximumCharacterCount;
        public static int hsMaximumFineTuneMethod;
        /// <summary>
        /// These five defaults are enum values cast from native ints by the static constructor.
        /// </summary>
        public static HSOcrFixedFontNET.hsOcrFontType hsDefaultFontType;
        public static HSOcrFixedFontNET.hsOcrMethod hsDefaultOcrMethod;
        public static HSOcrFixedFontNET.hsOcrTextPolarity hsDefaultTextPolarity;
        public static HSOcrFixedFontNET.hsOcrTextOrientation hsDefaultTextOrientation;
        public static HSOcrFixedFontNET.hsOcrProcessing hsDefaultProcessingAlgorithm;
        /// <summary>
        /// Kept as sbyte, the type the native statics are read as, which holds -128 to 127.
        /// </summary>
        public static sbyte hsFieldingAlphanumeric;
        public static sbyte hsFieldingAlpha;
        public static sbyte hsFieldingNumeric;
        public static sbyte hsFieldingOther;

        /// <summary>
        /// Copies each static above from the native static of the same name, once, when the type
        /// initializes; later native changes are not seen.
        /// </summary>
        static unsafe HSOcrFixedFontNET()
        {
            HSOcrFixedFontNET.hsDefaultProcessingSize = *HSOcrFixedFont.hsDefaultProcessingSize;
            HSOcrFixedFontNET.hsMinProcessingSize = *HSOcrFixedFont.hsMinProcessingSize;
            HSOcrFixedFontNET.hsMaxProcessingSize = *HSOcrFixedFont.hsMaxProcessingSize;
            HSOcrFixedFontNET.hsDefaultRowsToRead = *HSOcrFixedFont.hsDefaultRowsToRead;
            HSOcrFixedFontNET.hsMinRowsToRead = *HSOcrFixedFont.hsMinRowsToRead;
            HSOcrFixedFontNET.hsMaxRowsToRead = *HSOcrFixedFont.hsMaxRowsToRead;
            HSOcrFixedFontNET.hsMaximumRows = *HSOcrFixedFont.hsMaximumRows;
            HSOcrFixedFontNET.hsDefaultCharactersOnRow = *HSOcrFixedFont.hsDefaultCharactersOnRow;
            HSOcrFixedFontNET.hsMinimumCharactersOnRow = *HSOcrFixedFont.hsMinimumCharactersOnRow;
            HSOcrFixedFontNET.hsMaximumCharactersOnRow = *HSOcrFixedFont.hsMaximumCharactersOnRow;
            HSOcrFixedFontNET.hsDefaultConfidence = *HSOcrFixedFont.hsDefaultConfidence;
            HSOcrFixedFontNET.hsMinimumConfidence = *HSOcrFixedFont.hsMinimumConfidence;
            HSOcrFixedFontNET.hsMaximumConfidence = *HSOcrFixedFont.hsMaximumConfidence;
            HSOcrFixedFontNET.hsDefaultCharacterWidth = *HSOcrFixedFont.hsDefaultCharacterWidth;
            HSOcrFixedFontNET.hsDefaultCharacterHeight = *HSOcrFixedFont.hsDefaultCharacterHeight;
            HSOcrFixedFontNET.hsMinimumCharacterDimension = *HSOcrFixedFont.hsMinimumCharacterDimension;
            HSOcrFixedFontNET.hsMaximumCharacterDimension = *HSOcrFixedFont.hsMaximumCharacterDimension;
            HSOcrFixedFontNET.hsDefaultCharacterSpacing = *HSOcrFixedFont.hsDefaultCharacterSpacing;
            HSOcrFixedFontNET.hsMinimumCharacterSpacing = *HSOcrFixedFont.hsMinimumCharacterSpacing;
            HSOcrFixedFontNET.hsMaximumCharacterSpacing = *HSOcrFixedFont.hsMaximumCharacterSpacing;
            HSOcrFixedFontNET.hsDefaultCharacterStrokeWidth = *HSOcrFixedFont.hsDefaultCharacterStrokeWidth;
            HSOcrFixedFontNET.hsMinimumCharacterStrokeWidth = *HSOcrFixedFont.hsMinimumCharacterStrokeWidth;
            HSOcrFixedFontNET.hsMaximumCharacterStrokeWidth = *HSOcrFixedFont.hsMaximumCharacterStrokeWidth;
            HSOcrFixedFontNET.hsDefaultStringLengthVariation = *HSOcrFixedFont.hsDefaultStringLengthVariation;
            HSOcrFixedFontNET.hsMinimumStringLengthVariation = *HSOcrFixedFont.hsMinimumStringLengthVariation;
            HSOcrFixedFontNET.hsMaximumStringLengthVariation = *HSOcrFixedFont.hsMaximumStringLengthVariation;
            HSOcrFixedFontNET.hsMaximumCharacterCount = *HSOcrFixedFont.hsMaximumCharacterCount;
            HSOcrFixedFontNET.hsMaximumFineTuneMethod = *HSOcrFixedFont.hsMaximumFineTuneMethod;
            // The casts do no range check. A native int with no matching member becomes an unnamed
            // enum value instead of raising an error.
            HSOcrFixedFontNET.hsDefaultFontType = (HSOcrFixedFontNET.hsOcrFontType)(*HSOcrFixedFont.hsDefaultFontType);
            HSOcrFixedFontNET.hsDefaultOcrMethod = (HSOcrFixedFontNET.hsOcrMethod)(*HSOcrFixedFont.hsDefaultOcrMethod);
            HSOcrFixedFontNET.hsDefaultTextPolarity = (HSOcrFixedFontNET.hsOcrTextPolarity)(*HSOcrFixedFont.hsDefaultTextPolarity);
            HSOcrFixedFontNET.hsDefaultTextOrientation = (HSOcrFixedFontNET.hsOcrTextOrientation)(*HSOcrFixedFont.hsDefaultTextOrientation);
            HSOcrFixedFontNET.hsDefaultProcessingAlgorithm = (HSOcrFixedFontNET.hsOcrProcessing)(*HSOcrFixedFont.hsDefaultProcessingAlgorithm);
            // Copied as sbyte values with no conversion.
            HSOcrFixedFontNET.hsFieldingAlphanumeric = *HSOcrFixedFont.hsFieldingAlphanumeric;
            HSOcrFixedFontNET.hsFieldingAlpha = *HSOcrFixedFont.hsFieldingAlpha;
            HSOcrFixedFontNET.hsFieldingNumeric = *HSOcrFixedFont.hsFieldingNumeric;
            HSOcrFixedFontNET.hsFieldingOther = *HSOcrFixedFont.hsFieldingOther;
        }

        /// <summary>
        /// Dispose(true) runs before SuppressFinalize. If it threw, the finalizer would still be
        /// pending.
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
            // After the first call the flag blocks any further change.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        /// <summary>
        /// Runs only when finalization was not suppressed, and does the same work as Dispose().
        /// </summary>
        ~HSOcrFixedFontNET()
        {
            Dispose(false);
        }

        private bool mDisposed;

        /// <summary>
        /// Drops every reader hold and then every writer hold the calling thread has on the shared
        /// lock.
        /// </summary>
        protected void ReleaseLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                // Loops until no reader hold is reported, so each nested acquisition is undone.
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
        /// Releases a single reader hold if one is held.
        /// </summary>
        protected void ReleaseReaderLock()
        {
            if (HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }
        }



        /// <summary>
        /// Releases a single writer hold if one is held.
        /// </summary>
        protected void ReleaseWriterLock()
        {
            if (HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseWriterLock();
            }
        }



        /// <summary>
        /// Stores pObject unchanged; a null pointer is accepted.
        /// </summary>
        public unsafe HSOcrFixedFontNET([MarshalAs(UnmanagedType.U1)] bool FromBaseClass, HSOcrFixedFont* pObject)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = pObject;
        }



        /// <summary>
        /// Suppresses finalization before releasing, so the finalizer cannot run the release again.
        /// </summary>
        public void FinalizeNow()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
        }
    }
}
