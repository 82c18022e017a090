/*
 * Wraps a native HSDataMatrix object, reached through a raw pointer, and mirrors its option sets
 * as nested enums and its limits and defaults as public statics. The static constructor fills
 * every static by reading the native statics once, before the first instance is built or any
 * static is touched. An instance only stores the pointer given to its constructor. Dispose,
 * Destroy and the finalizer all route into Dispose(bool), which clears that pointer on the first
 * call and ignores later ones. The protected release helpers act on the static lock in HSLockNET,
 * which the other wrapper classes release too.
 */
using System;

namespace HexSightNet
{
    public partial class HSDataMatrixNET : IDisposable
    {
        #region Enums

        /// <summary>
        /// HSEdgeLocatorNET, HSImageHistogramNET, HSImageSharpnessNET and HSLineFinderNET each
        /// declare their own hsCoordinateSystem, stopping at hsTool (3); this one adds hsIntern
        /// (4). Each nested enum is a distinct type, so moving a value from one class's enum to
        /// another's takes a cast, which keeps the number: hsTool here is 3 there too.
        /// </summary>
        public enum hsCoordinateSystem
        {
            hsIntern = 4,
            hsTool = 3,
            hsObject = 2,
            hsWorld = 1,
            hsImage = 0,
        };

        /// <summary>
        /// Values run against the numbers in the names, from hsC200 = 0 up to hsC000 = 5. The
        /// static constructor casts the native default int straight to this type, so a native 2
        /// reads as hsC100. Renumbering members here would change how that default is read.
        /// </summary>
        public enum hsMatrixECCLevel
        {
            hsC000 = 5,
            hsC050 = 4,
            hsC080 = 3,
            hsC100 = 2,
            hsC140 = 1,
            hsC200 = 0,
        };

        /// <summary>
        /// These are consecutive plain values, 0 to 6, not separate bits. Or-ing two of them gives
        /// another member: hsIntensityEnhance | hsNoQuitZoneClutter is 1 | 2 = 3, which is
        /// hsNoTopTimingBorder. A zero-initialized field reads as hsPositionEnhance.
        /// </summary>
        public enum hsMatrixFineTuneMethod
        {
            hsAllowSevereDamage = 6,
            hsAllowSteepAngle = 5,
            hsNoRightTimingBorder = 4,
            hsNoTopTimingBorder = 3,
            hsNoQuitZoneClutter = 2,
            hsIntensityEnhance = 1,
            hsPositionEnhance = 0,
        };

        public enum hsMatrixImageStyle
        {
            hsStyleMirror = 1,
            hsStyleNormal = 0,
        };

        /// <summary>
        /// Values don't follow the numbers in the names. hs0, hs90, hs180 and hs270 take 0 to 3,
        /// then hs45, hs135, hs225 and hs315 take 4 to 7. So hs45 is 4, larger than hs90 (1), and
        /// sorting by value does not sort by the named number.
        /// </summary>
        public enum hsMatrixOrientation
        {
            hs315 = 7,
            hs225 = 6,
            hs135 = 5,
            hs45 = 4,
            hs270 = 3,
            hs180 = 2,
            hs90 = 1,
            hs0 = 0,
        };

        public enum hsMatrixPolarity
        {
            hsDarkOnLight = 1,
            hsLightOnDark = 0,
        };

        /// <summary>
        /// hsNone is 0, so a field of this type that was never set, or default(hsMatrixProcessing),
        /// reads as hsNone. The other members run from hsInvert = 1 to hsHistogramStretching = 10
        /// without gaps.
        /// </summary>
        public enum hsMatrixProcessing
        {
            hsHistogramStretching = 10,
            hsMedian = 9,
            hsSharpenLow = 8,
            hsSharpen = 7,
            hsGaussian = 6,
            hsClose = 5,
            hsOpen = 4,
            hsDilate = 3,
            hsErode = 2,
            hsInvert = 1,
            hsNone = 0,
        };

        public enum hsMatrixSearchDirection
        {
            hsDirectionVerticalHorizontal = 3,
            hsDirectionHorizontalVertical = 2,
            hsDirectionVertical = 1,
            hsDirectionHorizontal = 0,
        };

        public enum hsMatrixSearchSpeed
        {
            hsSpeedTurbo = 2,
            hsSpeedOverdrive = 1,
            hsSpeedNormal = 0,
        };

        public enum hsMatrixVerifierMode
        {

            hsAIM = 2,
            hsCustom = 1,
            hsNone = 0,
        };

        public enum hsMatrixWarpMethod
        {
            hsFast = 1,
            hsSlow = 0,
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
            hsDegree = 1,
            hsRadian = 0,
        };

        #endregion

        #region Parameter Values
        /// <summary>
        /// These limits and defaults are mutable statics, copied from the native reader when the
        /// type initializes.
        /// </summary>
        public static int hsDefaultMatrixToDecode;
        /// <summary>
        /// Settings come as Default, Min and Max triples, each filled from its own native static.
        /// Assigning one of these fields changes only the managed copy that every caller in the
        /// process sees; the native static read at initialization keeps its value.
        /// </summary>
        public static int hsMinMatrixToDecode;
        public static int hsMaxMatrixToDecode;
        public static int hsDefaultHeightWidth;
        public static int hsMinHeightWidth;
        public static int hsMaxHeightWidth;
        public static int hsDefaultRowsColumns;
        public static int hsMinRowsColumns;
        public static int hsMaxRowsColumns;
        public static int hsDefaultFormatID;
        public static int hsMinFormatID;
        public static int hsMaxFormatID;
        public static int hsDefaultProcessingSize;
        public static int hsMinProcessingSize;
        public static int hsMaxProcessingSize;
        public static int hsDefaultAverageElementSize;
        public static int hsMinAverageElementSize;
        public static int hsMaxAverageElementSize;
        public static int hsDefaultMinimumEdgeStrength;
        public static int hsMinMinimumEdgeStrength;
        public static int hsMaxMinimumEdgeStrength;
        public static int hsDefaultSamplesPerCell;
        public static int hsMinSamplesPerCell;
        public static int hsMaxSamplesPerCell;
        public static int hsDefaultBorderIntegrity;
        public static int hsMinBorderIntegrity;
        public static int hsMaxBorderIntegrity;
        public static int hsDefaultAngleVariation;
        public static int hsMinAngleVariation;
        public static int hsMaxAngleVariation;
        public static int hsDefaultSizeVariation;
        public static int hsMinSizeVariation;
        public static int hsMaxSizeVariation;
        /// <summary>
        /// The ratio triple is float, as are the verifier offset, axial uniformity and print growth
        /// triples below; every other setting here is int.
        /// </summary>
        public static float hsDefaultRatio;
        public static float hsMinRatio;
        public static float hsMaxRatio;
        public static int hsDefaultTimeout;
        public static int hsMinTimeout;
        public static int hsMaxTimeout;
        public static int hsDefaultVerifierCellSize;
        public static int hsMinVerifierCellSize;
        public static int hsMaxVerifierCellSize;
        public static float hsDefaultVerifierOffset;
        public static float hsMinVerifierOffset;
        public static float hsMaxVerifierOffset;
        public static int hsDefaultVerifierCorrelation;
        public static int hsMinVerifierCorrelation;
        public static int hsMaxVerifierCorrelation;
        public static int hsDefaultVerifierBorderMatch;
        public static int hsMinVerifierBorderMatch;
        public static int hsMaxVerifierBorderMatch;
        public static int hsDefaultVerifierContrast;
        public static int hsMinVerifierContrast;
        public static int hsMaxVerifierContrast;
        public static float hsDefaultVerifierAxialUniformity;
        public static float hsMinVerifierAxialUniformity;
        public static float hsMaxVerifierAxialUniformity;
        public static float hsDefaultVerifierPrintGrowth;
        public static float hsMinVerifierPrintGrowth;
        public static float hsMaxVerifierPrintGrowth;
        public static int hsDefaultVerifierErrorCorrection;
        public static int hsMinVerifierErrorCorrection;
        public static int hsMaxVerifierErrorCorrection;
        public static int hsTuneMethodCount;
        public static int hsMaximumSymbols;
        #endregion

        #region Enum Defaults
        /// <summary>
        /// Enum defaults are copied from the native defaults too, cast from their int values.
        /// </summary>
        public static hsMatrixPolarity hsDefaultMatrixPolarity;
        /// <summary>
        /// Each field's type is the matching nested enum above, so an enum's numbers decide which
        /// member the native default becomes.
        /// </summary>
        public static hsMatrixECCLevel hsDefaultMatrixECCLevel;
        public static hsMatrixOrientation hsDefaultMatrixOrientation;
        public static hsMatrixImageStyle hsDefaultMatrixImageStyle;
        public static hsMatrixProcessing hsDefaultMatrixProcessing;
        public static hsMatrixSearchSpeed hsDefaultMatrixSearchSpeed;
        public static hsMatrixSearchDirection hsDefaultMatrixSearchDirection;
        public static hsMatrixWarpMethod hsDefaultMatrixWarpMethod;
        public static hsMatrixVerifierMode hsDefaultMatrixVerifierMode;
        #endregion

        /// <summary>
        /// Copies each static above from the native static of the same name, once, when the type
        /// initializes; later native changes are not seen.
        /// </summary>
        static unsafe HSDataMatrixNET()
        {
            // Each assignment dereferences a pointer to a native static and copies the value at
            // that moment. If any read throws, the type initializer fails, and every later use of
            // HSDataMatrixNET, static or instance, throws TypeInitializationException instead of
            // running.
            HSDataMatrixNET.hsDefaultMatrixToDecode = *HSDataMatrix.hsDefaultMatrixToDecode;
            HSDataMatrixNET.hsMinMatrixToDecode = *HSDataMatrix.hsMinMatrixToDecode;
            HSDataMatrixNET.hsMaxMatrixToDecode = *HSDataMatrix.hsMaxMatrixToDecode;
            HSDataMatrixNET.hsDefaultHeightWidth = *HSDataMatrix.hsDefaultHeightWidth;
            HSDataMatrixNET.hsMinHeightWidth = *HSDataMatrix.hsMinHeightWidth;
            HSDataMatrixNET.hsMaxHeightWidth = *HSDataMatrix.hsMaxHeightWidth;
            HSDataMatrixNET.hsDefaultRowsColumns = *HSDataMatrix.hsDefaultRowsColumns;
            HSDataMatrixNET.hsMinRowsColumns = *HSDataMatrix.hsMinRowsColumns;
            HSDataMatrixNET.hsMaxRowsColumns = *HSDataMatrix.hsMaxRowsColumns;
            HSDataMatrixNET.hsDefaultFormatID = *HSDataMatrix.hsDefaultFormatID;
            HSDataMatrixNET.hsMinFormatID = *HSDataMatrix.hsMinFormatID;
            HSDataMatrixNET.hsMaxFormatID = *HSDataMatrix.hsMaxFormatID;
            HSDataMatrixNET.hsDefaultProcessingSize = *HSDataMatrix.hsDefaultProcessingSize;
            HSDataMatrixNET.hsMinProcessingSize = *HSDataMatrix.hsMinProcessingSize;
            HSDataMatrixNET.hsMaxProcessingSize = *HSDataMatrix.hsMaxProcessingSize;
            HSDataMatrixNET.hsDefaultAverageElementSize = *HSDataMatrix.hsDefaultAverageElementSize;
            HSDataMatrixNET.hsMinAverageElementSize = *HSDataMatrix.hsMinAverageElementSize;
            HSDataMatrixNET.hsMaxAverageElementSize = *HSDataMatrix.hsMaxAverageElementSize;
            HSDataMatrixNET.hsDefaultMinimumEdgeStrength = *HSDataMatrix.hsDefaultMinimumEdgeStrength;
            HSDataMatrixNET.hsMinMinimumEdgeStrength = *HSDataMatrix.hsMinMinimumEdgeStrength;
            HSDataMatrixNET.hsMaxMinimumEdgeStrength = *HSDataMatrix.hsMaxMinimumEdgeStrength;
            HSDataMatrixNET.hsDefaultSamplesPerCell = *HSDataMatrix.hsDefaultSamplesPerCell;
            HSDataMatrixNET.hsMinSamplesPerCell = *HSDataMatrix.hsMinSamplesPerCell;
            HSDataMatrixNET.hsMaxSamplesPerCell = *HSDataMatrix.hsMaxSamplesPerCell;
            HSDataMatrixNET.hsDefaultBorderIntegrity = *HSDataMatrix.hsDefaultBorderIntegrity;
            HSDataMatrixNET.hsMinBorderIntegrity = *HSDataMatrix.hsMinBorderIntegrity;
            HSDataMatrixNET.hsMaxBorderIntegrity = *HSDataMatrix.hsMaxBorderIntegrity;
            HSDataMatrixNET.hsDefaultAngleVariation = *HSDataMatrix.hsDefaultAngleVariation;
            HSDataMatrixNET.hsMinAngleVariation = *HSDataMatrix.hsMinAngleVariation;
            HSDataMatrixNET.hsMaxAngleVariation = *HSDataMatrix.hsMaxAngleVariation;
            HSDataMatrixNET.hsDefaultSizeVariation = *HSDataMatrix.hsDefaultSizeVariation;
            HSDataMatrixNET.hsMinSizeVariation = *HSDataMatrix.hsMinSizeVariation;
            HSDataMatrixNET.hsMaxSizeVariation = *HSDataMatrix.hsMaxSizeVariation;
            HSDataMatrixNET.hsDefaultRatio = *HSDataMatrix.hsDefaultRatio;
            HSDataMatrixNET.hsMinRatio = *HSDataMatrix.hsMinRatio;
            HSDataMatrixNET.hsMaxRatio = *HSDataMatrix.hsMaxRatio;
            HSDataMatrixNET.hsDefaultTimeout = *HSDataMatrix.hsDefaultTimeout;
            HSDataMatrixNET.hsMinTimeout = *HSDataMatrix.hsMinTimeout;
            HSDataMatrixNET.hsMaxTimeout = *HSDataMatrix.hsMaxTimeout;
            HSDataMatrixNET.hsDefaultVerifierCellSize = *HSDataMatrix.hsDefaultVerifierCellSize;
            HSDataMatrixNET.hsMinVerifierCellSize = *HSDataMatrix.hsMinVerifierCellSize;
            HSDataMatrixNET.hsMaxVerifierCellSize = *HSDataMatrix.hsMaxVerifierCellSize;
            HSDataMatrixNET.hsDefaultVerifierOffset = *HSDataMatrix.hsDefaultVerifierOffset;
            HSDataMatrixNET.hsMinVerifierOffset = *HSDataMatrix.hsMinVerifierOffset;
            HSDataMatrixNET.hsMaxVerifierOffset = *HSDataMatrix.hsMaxVerifierOffset;
            HSDataMatrixNET.hsDefaultVerifierCorrelation = *HSDataMatrix.hsDefaultVerifierCorrelation;
            HSDataMatrixNET.hsMinVerifierCorrelation = *HSDataMatrix.hsMinVerifierCorrelation;
            HSDataMatrixNET.hsMaxVerifierCorrelation = *HSDataMatrix.hsMaxVerifierCorrelation;
            HSDataMatrixNET.hsDefaultVerifierBorderMatch = *HSDataMatrix.hsDefaultVerifierBorderMatch;
            HSDataMatrixNET.hsMinVerifierBorderMatch = *HSDataMatrix.hsMinVerifierBorderMatch;
            HSDataMatrixNET.hsMaxVerifierBorderMatch = *HSDataMatrix.hsMaxVerifierBorderMatch;
            HSDataMatrixNET.hsDefaultVerifierContrast = *HSDataMatrix.hsDefaultVerifierContrast;
            HSDataMatrixNET.hsMinVerifierContrast = *HSDataMatrix.hsMinVerifierContrast;
            HSDataMatrixNET.hsMaxVerifierContrast = *HSDataMatrix.hsMaxVerifierContrast;
            HSDataMatrixNET.hsDefaultVerifierAxialUniformity = *HSDataMatrix.hsDefaultVerifierAxialUniformity;
            HSDataMatrixNET.hsMinVerifierAxialUniformity = *HSDataMatrix.hsMinVerifierAxialUniformity;
            HSDataMatrixNET.hsMaxVerifierAxialUniformity = *HSDataMatrix.hsMaxVerifierAxialUniformity;
            HSDataMatrixNET.hsDefaultVerifierPrintGrowth = *HSDataMatrix.hsDefaultVerifierPrintGrowth;
            HSDataMatrixNET.hsMinVerifierPrintGrowth = *HSDataMatrix.hsMinVerifierPrintGrowth;
            HSDataMatrixNET.hsMaxVerifierPrintGrowth = *HSDataMatrix.hsMaxVerifierPrintGrowth;
            HSDataMatrixNET.hsDefaultVerifierErrorCorrection = *HSDataMatrix.hsDefaultVerifierErrorCorrection;
            HSDataMatrixNET.hsMinVerifierErrorCorrection = *HSDataMatrix.hsMinVerifierErrorCorrection;
            HSDataMatrixNET.hsMaxVerifierErrorCorrection = *HSDataMatrix.hsMaxVerifierErrorCorrection;
            HSDataMatrixNET.hsTuneMethodCount = *HSDataMatrix.hsTuneMethodCount;
            HSDataMatrixNET.hsMaximumSymbols = *HSDataMatrix.hsMaximumSymbols;
            // The native int is cast without a range check, so a value with no matching member
            // still becomes an enum holding that number. For hsMatrixPolarity, a native 5 would be
            // stored as 5 and match no case of a switch over the two members.
            HSDataMatrixNET.hsDefaultMatrixPolarity = (HSDataMatrixNET.hsMatrixPolarity)(*HSDataMatrix.hsDefaultMatrixPolarity);
            HSDataMatrixNET.hsDefaultMatrixECCLevel = (HSDataMatrixNET.hsMatrixECCLevel)(*HSDataMatrix.hsDefaultMatrixECCLevel);
            HSDataMatrixNET.hsDefaultMatrixOrientation = (HSDataMatrixNET.hsMatrixOrientation)(*HSDataMatrix.hsDefaultMatrixOrientation);
            HSDataMatrixNET.hsDefaultMatrixImageStyle = (HSDataMatrixNET.hsMatrixImageStyle)(*HSDataMatrix.hsDefaultMatrixImageStyle);
            HSDataMatrixNET.hsDefaultMatrixProcessing = (HSDataMatrixNET.hsMatrixProcessing)(*HSDataMatrix.hsDefaultMatrixProcessing);
            HSDataMatrixNET.hsDefaultMatrixSearchSpeed = (HSDataMatrixNET.hsMatrixSearchSpeed)(*HSDataMatrix.hsDefaultMatrixSearchSpeed);
            HSDataMatrixNET.hsDefaultMatrixSearchDirection = (HSDataMatrixNET.hsMatrixSearchDirection)(*HSDataMatrix.hsDefaultMatrixSearchDirection);
            HSDataMatrixNET.hsDefaultMatrixWarpMethod = (HSDataMatrixNET.hsMatrixWarpMethod)(*HSDataMatrix.hsDefaultMatrixWarpMethod);
            HSDataMatrixNET.hsDefaultMatrixVerifierMode = (HSDataMatrixNET.hsMatrixVerifierMode)(*HSDataMatrix.hsDefaultMatrixVerifierMode);
        }

        #region Instance Variables

        /// <summary>
        /// The constructor sets this to true for every instance, whatever FromBaseClass holds.
        /// </summary>
        private bool mAttached;
        /// <summary>
        /// Starts false and becomes true in the first Dispose(bool) call; from then on Dispose,
        /// Destroy and the finalizer leave the object as it is.
        /// </summary>
        private bool mDisposed;

        #endregion
      
        #region Constructors and Destructors

        /// <summary>
        /// Stores the given pointer without a null check and without copying the native object, so
        /// that object has to stay valid for as long as code works through mImplementation.
        /// FromBaseClass is marshaled as a one-byte value (UnmanagedType.U1) and does not affect
        /// what this body does.
        /// </summary>
        public unsafe HSDataMatrixNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass,
                                      HSDataMatrix* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose(true) runs first, and GC.SuppressFinalize runs only after it returns. If
        /// Dispose(bool) threw, the finalizer would stay registered and call Dispose(false) later.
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
            // The disposing flag is not read; only mDisposed decides, so an explicit call and the
            // finalizer do the same work.
            if (!mDisposed)
            {
                // From here on mImplementation is null, so code that dereferences it has to run
                // before the wrapper is disposed or destroyed.
                mImplementation = null;
                mDisposed = true;
            }
        }

        ~HSDataMatrixNET()
        {
            Dispose(false);
        }
        #endregion

        #endregion

        #region Public Methods

        #region Release Locks

        /// <summary>
        /// Releases reader levels until none is reported held, then writer levels the same way; a
        /// reader lock taken twice costs two ReleaseReaderLock calls here. The lock is a static of
        /// HSLockNET, so this releases the same lock that the other wrapper classes release, not a
        /// per-instance one.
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

        /// <summary>
        /// Lets go of a single reader level, unlike ReleaseLock, which drains them all. The check
        /// makes the call do nothing when no reader lock is held.
        /// </summary>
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
                
        /// <summary>
        /// Public raw pointer to the native object. It is set by the constructor, nulled by the
        /// first dispose, and open to reads and writes from other code, which sees null after
        /// disposal.
        /// </summary>
        public unsafe HSDataMatrix* mImplementation;
        #endregion

        #region Public Methods

        /// <summary>
        /// Suppresses finalization before calling Dispose(false), the reverse of the order in
        /// Dispose(). Since the Dispose(bool) shown ignores its flag, both paths end with
        /// mImplementation null and mDisposed true.
        /// </summary>
        public void Destroy()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
            
        }

        #endregion
    }
}
