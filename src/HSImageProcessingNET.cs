/*
 * Wraps a native HSImageProcessing object through a raw pointer and mirrors its operations,
 * formats and modes as nested enums. Its parameter limits and defaults are public statics that the
 * static constructor reads from the native statics once, before the first instance or static use.
 * Each instance only stores the pointer it is given. Dispose, Destroy and the finalizer clear it
 * once through Dispose(bool), and the protected helpers release the static lock in HSLockNET.
 */
using System;

namespace HexSightNet
{
    public partial class HSImageProcessingNET:IDisposable
    {
        #region Enums
        public enum hsProcessingFormat
        {
            hsGreyScale=1,
            hsNative=0,
        };

        /// <summary>
        /// hsClippingNormal is 0, so it is what an unset field of this type holds.
        /// </summary>
        public enum hsImageProcessingClippingMode 
        {
            hsClippingAbsolute=1, 
            hsClippingNormal=0,
        };

        public enum hsImageProcessingDisplayMode
        {
            hsOutputImage=2, 
            hsOperandImage=1, 
            hsInputImage=0,
       };

        /// <summary>
        /// Values run without gaps from hsArithmeticAddition = 0 to hsConversionIntensityRange =
        /// 37, declared highest first. Each prefix owns one block: arithmetic 0 to 5, assignment 6
        /// to 8, logical 9 to 13, filtering 14 to 25, morphological 26 to 29, histogram 30 to 33,
        /// transform 34 and 35, conversion 36 and 37. So a range test such as 26 &lt;= value &lt;=
        /// 29 selects exactly the morphological members.
        /// </summary>
        public enum hsImageProcessingOperation
        {
            hsConversionIntensityRange =37,
            hsConversionIntensity=36,
            hsTransformDCT=35,
            hsTransformFFT=34,
            hsHistogramDarkThreshold=33, 
            hsHistogramLightThreshold=32, 
            hsHistogramStretching=31,
            hsHistogramEqualization=30,
            hsMorphologicalOpen=29,
            hsMorphologicalClose=28,
            hsMorphologicalErode=27,
            hsMorphologicalDilate=26,
            hsFilteringMedian=25,
            hsFilteringHighPass=24,
            hsFilteringGaussian=23,
            hsFilteringVerticalPrewitt=22,
            hsFilteringHorizontalPrewitt=21,
            hsFilteringSharpenLow=20,
            hsFilteringSharpen=19,
            hsFilteringVerticalSobel=18,
            hsFilteringHorizontalSobel=17,
            hsFilteringLaplacian=16,
            hsFilteringAverage=15,
            hsFilteringCustom=14, 
            hsLogicalNOr=13, 
            hsLogicalXOr=12, 
            hsLogicalOr=11,
            hsLogicalNAnd=10,
            hsLogicalAnd=9,
            hsAssignmentInversion=8,
            hsAssignmentCopy=7, 
            hsAssignmentInitialization=6, 
            hsArithmeticDarkest=5,
            hsArithmeticLightest=4, 
            hsArithmeticDivision=3, 
            hsArithmeticMultiplication=2,
            hsArithmeticSubtraction=1, 
            hsArithmeticAddition=0,
        };

        /// <summary>
        /// These are consecutive values 0 to 3 rather than single bits. hsTransformFlag2DLinear is
        /// 0, so or-ing it into another value changes nothing, and 1 | 2 gives 3, which is
        /// hsTransformFlagHistogram.
        /// </summary>
        public enum hsImageProcessingTransformFlags
        {
            hsTransformFlagHistogram=3,
            hsTransformFlag1DLinear=2,
            hsTransformFlag2DLogarithmic=1,
            hsTransformFlag2DLinear=0,
        };

       /// <summary>
       /// Values are not in size order: hsType8Bits is 1, hsType32Bits is 7 and hsType16Bits is 10.
       /// So comparing values does not rank the types, and no member is 0.
       /// </summary>
       public enum hsImageProcessingType
        {
            hsType32Bits=7,
            hsType16Bits=10,
            hsType8Bits=1,
        };

        /// <summary>
        /// Each value equals the number in its name, so (int)hs5X5 is 5 and a 5 by 5 kernel has 25
        /// cells. No member is 0, so an unset field holds none of them.
        /// </summary>
        public enum hsKernelSize
        {
            hs7X7=7,
            hs5X5=5,
            hs3X3=3,
        };
        #endregion

        #region Instance Variables

        /// <summary>
        /// The constructor sets this to true for every instance, whatever FromBaseClass holds.
        /// </summary>
        private bool mAttached;
        private bool mDisposed;

        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Stores the pointer without a null check or a copy of the native object, which must stay
        /// valid while code works through mImplementation. FromBaseClass is marshaled as one byte
        /// and is not read here.
        /// </summary>
        public unsafe HSImageProcessingNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass,
                                      HSImageProcessing* Object)
        {
            mAttached = true;
            mDisposed = false;
            mImplementation = Object;
        }

        #region IDisposable Members

        /// <summary>
        /// Suppressing finalization after the explicit release keeps the finalizer from releasing the
        /// native object again.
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
            // disposing is not read, so an explicit call and the finalizer take the same path;
            // mDisposed alone stops repeats.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        ~HSImageProcessingNET()
        {
            Dispose(false);
        }
        #endregion

        #endregion
        #region Public Methods

        #region Release Locks

        /// <summary>
        /// Releases reader levels until none is reported held, then writer levels. Since the lock
        /// is a static of HSLockNET, this concerns every wrapper class that releases it.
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
        
        #region Parameters

        /// <summary>
        /// All parameter statics are copied from the native tool when the type initializes.
        /// </summary>
        public static int hsArithmeticConstantDefault;
        /// <summary>
        /// Settings come as Default, Min and Max groups, read one by one from native statics.
        /// Assigning a field changes only this managed copy, which all callers in the process
        /// share; the native value stays as read.
        /// </summary>
        public static int hsArithmeticConstantMin;
        public static int hsArithmeticConstantMax;
        /// <summary>
        /// The arithmetic and filtering scales are float and are the only groups with a Step field
        /// next to Default, Min and Max.
        /// </summary>
        public static float hsArithmeticScaleDefault;
        public static float hsArithmeticScaleStep;
        public static float hsArithmeticScaleMin;
        public static float hsArithmeticScaleMax;
        public static int hsAssignmentConstantDefault;
        public static int hsAssignmentConstantMin;
        public static int hsAssignmentConstantMax;
        public static int hsAssignmentWidthDefault;
        public static int hsAssignmentWidthMin;
        public static int hsAssignmentWidthMax;
        public static int hsAssignmentHeightDefault;
        public static int hsAssignmentHeightMin;
        public static int hsAssignmentHeightMax;
        public static int hsConversionLowDefault;
        public static int hsConversionLowMin;
        public static int hsConversionLowMax;
        public static int hsConversionHighDefault;
        public static int hsConversionHighMin;
        public static int hsConversionHighMax;
        public static float hsFilteringScaleDefault;
        public static float hsFilteringScaleStep;
        public static float hsFilteringScaleMin;
        public static float hsFilteringScaleMax;
        /// <summary>
        /// Custom kernel height, width and cell value each get a separate Default, Min and Max
        /// triple.
        /// </summary>
        public static int hsFilteringCustomKernelHeightDefault;
        public static int hsFilteringCustomKernelHeightMin;
        public static int hsFilteringCustomKernelHeightMax;
        public static int hsFilteringCustomKernelWidthDefault;
        public static int hsFilteringCustomKernelWidthMin;
        public static int hsFilteringCustomKernelWidthMax;
        public static int hsFilteringCustomKernelValueDefault;
        public static int hsFilteringCustomKernelValueMin;
        public static int hsFilteringCustomKernelValueMax;
        public static int hsLogicalConstantDefault;
        public static int hsLogicalConstantMin;
        public static int hsLogicalConstantMax;
        /// <summary>
        /// The histogram thresholds have only Min and Max; there is no Default field for them.
        /// </summary>
        public static int hsHistogramThresholdMin;
        public static int hsHistogramThresholdMax;

        /// <summary>
        /// Copies each static above from the native static of the same name, once, when the type
        /// initializes; later native changes are not seen.
        /// </summary>
        static unsafe HSImageProcessingNET()
        {
            // Each line dereferences a pointer to a native static and copies its current value. If
            // a read throws, initialization fails and every later use of HSImageProcessingNET
            // throws TypeInitializationException.
            HSImageProcessingNET.hsArithmeticConstantDefault = *HSImageProcessing.hsArithmeticConstantDefault;
            HSImageProcessingNET.hsArithmeticConstantMin = *HSImageProcessing.hsArithmeticConstantMin;
            HSImageProcessingNET.hsArithmeticConstantMax = *HSImageProcessing.hsArithmeticConstantMax;
            HSImageProcessingNET.hsArithmeticScaleDefault = *HSImageProcessing.hsArithmeticScaleDefault;
            HSImageProcessingNET.hsArithmeticScaleStep = *HSImageProcessing.hsArithmeticScaleStep;
            HSImageProcessingNET.hsArithmeticScaleMin = *HSImageProcessing.hsArithmeticScaleMin;
            HSImageProcessingNET.hsArithmeticScaleMax = *HSImageProcessing.hsArithmeticScaleMax;
            HSImageProcessingNET.hsAssignmentConstantDefault = *HSImageProcessing.hsAssignmentConstantDefault;
            HSImageProcessingNET.hsAssignmentConstantMin = *HSImageProcessing.hsAssignmentConstantMin;
            HSImageProcessingNET.hsAssignmentConstantMax = *HSImageProcessing.hsAssignmentConstantMax;
            HSImageProcessingNET.hsAssignmentWidthDefault = *HSImageProcessing.hsAssignmentWidthDefault;
            HSImageProcessingNET.hsAssignmentWidthMin = *HSImageProcessing.hsAssignmentWidthMin;
            HSImageProcessingNET.hsAssignmentWidthMax = *HSImageProcessing.hsAssignmentWidthMax;
            HSImageProcessingNET.hsAssignmentHeightDefault = *HSImageProcessing.hsAssignmentHeightDefault;
            HSImageProcessingNET.hsAssignmentHeightMin = *HSImageProcessing.hsAssignmentHeightMin;
            HSImageProcessingNET.hsAssignmentHeightMax = *HSImageProcessing.hsAssignmentHeightMax;
            HSImageProcessingNET.hsConversionLowDefault = *HSImageProcessing.hsConversionLowDefault;
            HSImageProcessingNET.hsConversionLowMin = *HSImageProcessing.hsConversionLowMin;
            HSImageProcessingNET.hsConversionLowMax = *HSImageProcessing.hsConversionLowMax;
            HSImageProcessingNET.hsConversionHighDefault = *HSImageProcessing.hsConversionHighDefault;
            HSImageProcessingNET.hsConversionHighMin = *HSImageProcessing.hsConversionHighMin;
            HSImageProcessingNET.hsConversionHighMax = *HSImageProcessing.hsConversionHighMax;
            HSImageProcessingNET.hsFilteringScaleDefault = *HSImageProcessing.hsFilteringScaleDefault;
            HSImageProcessingNET.hsFilteringScaleStep = *HSImageProcessing.hsFilteringScaleStep;
            HSImageProcessingNET.hsFilteringScaleMin = *HSImageProcessing.hsFilteringScaleMin;
            HSImageProcessingNET.hsFilteringScaleMax = *HSImageProcessing.hsFilteringScaleMax;
            HSImageProcessingNET.hsFilteringCustomKernelHeightDefault = *HSImageProcessing.hsFilteringCustomKernelHeightDefault;
            HSImageProcessingNET.hsFilteringCustomKernelHeightMin = *HSImageProcessing.hsFilteringCustomKernelHeightMin;
            HSImageProcessingNET.hsFilteringCustomKernelHeightMax = *HSImageProcessing.hsFilteringCustomKernelHeightMax;
            HSImageProcessingNET.hsFilteringCustomKernelWidthDefault = *HSImageProcessing.hsFilteringCustomKernelWidthDefault;
            HSImageProcessingNET.hsFilteringCustomKernelWidthMin = *HSImageProcessing.hsFilteringCustomKernelWidthMin;
            HSImageProcessingNET.hsFilteringCustomKernelWidthMax = *HSImageProcessing.hsFilteringCustomKernelWidthMax;
            HSImageProcessingNET.hsFilteringCustomKernelValueDefault = *HSImageProcessing.hsFilteringCustomKernelValueDefault;
            HSImageProcessingNET.hsFilteringCustomKernelValueMin = *HSImageProcessing.hsFilteringCustomKernelValueMin;
            HSImageProcessingNET.hsFilteringCustomKernelValueMax = *HSImageProcessing.hsFilteringCustomKernelValueMax;
            HSImageProcessingNET.hsLogicalConstantDefault = *HSImageProcessing.hsLogicalConstantDefault;
            HSImageProcessingNET.hsLogicalConstantMin = *HSImageProcessing.hsLogicalConstantMin;
            HSImageProcessingNET.hsLogicalConstantMax = *HSImageProcessing.hsLogicalConstantMax;
            HSImageProcessingNET.hsHistogramThresholdMin = *HSImageProcessing.hsHistogramThresholdMin;
            HSImageProcessingNET.hsHistogramThresholdMax = *HSImageProcessing.hsHistogramThresholdMax;
        }

        #endregion

        #region Internal Properties
        /// <summary>
        /// Public raw pointer to the native object. It is set by the constructor, is null after the
        /// first dispose, and is open to direct reads and writes from other code.
        /// </summary>
        public unsafe HSImageProcessing* mImplementation;
        #endregion

        #region Public Methods

        /// <summary>
        /// Suppresses finalization and then calls Dispose(false). Because the Dispose(bool) shown
        /// ignores its flag, this ends in the same state as Dispose().
        /// </summary>
        public void Destroy()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
            
        }

        #endregion
    }
}
