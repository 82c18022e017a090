/*
 * Wraps a native HSLineFinder through a raw pointer and mirrors its modes as nested enums. Its
 * numeric bounds and two scene names are public statics that the static constructor copies from
 * native statics once, before the first instance or static use. Each instance stores only its
 * pointer, which Dispose, Destroy and the finalizer clear once through Dispose(bool). The
 * protected helpers release the static lock in HSLockNET.
 */
using System;

namespace HexSightNet
{
    public partial class HSLineFinderNET:IDisposable
    {
        #region Enums
        /// <summary>
        /// hsAdaptiveLowSensitivity is 0, so it is what an unset field holds. hsFixedValue (3) is
        /// the only member without the Adaptive prefix.
        /// </summary>
        public enum hsContrastThresholdMode
        {
            hsFixedValue=3,
            hsAdaptiveHighSensitivity=2,
            hsAdaptiveNormalSensitivity=1,
            hsAdaptiveLowSensitivity=0,
        };
        
        public enum hsCoordinateSystem
        {
            hsTool = 3,
            hsObject = 2,
            hsWorld=1,
            hsImage=0,
        };

        public enum hsOutputLinePoint
        {
            hsVectorPoint =2,
            hsEndPoint=1,
            hsStartPoint=0,
        };

         /// <summary>
         /// Shares the values 0 to 2 with HSEdgeLocatorNET.hsPolarityMode but adds hsDontCare = 3,
         /// so a cast from here to that enum can give a number that enum has no member for.
         /// </summary>
         public enum hsPolarityMode
        {
            hsDontCare =3,
            hsEither=2,
            hsLightToDark=1,
            hsDarkToLight=0,
                        
        };

        public enum hsProcessingFormat
        {
            hsGreyScale=1,
            hsNative=0,
        };

        /// <summary>
        /// hsBestLine is 0, so it is what an unset field of this type holds.
        /// </summary>
        public enum hsSearchMode
        {
            hsLineWithMaximumPositiveXOffset =3,
            hsLineWithMaximumNegativeXOffset=2,
            hsLineClosestToGuideline=1,
            hsBestLine=0,            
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
        /// Keeps the pointer without a null check or copy; the native finder must stay valid while
        /// code uses mImplementation.
        /// </summary>
        public unsafe HSLineFinderNET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromBaseClass,
                                      HSLineFinder* Object)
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
            // Only mDisposed matters here; disposing is not read.
            if (!mDisposed)
            {
                mImplementation = null;
                mDisposed = true;
            }
        }

        ~HSLineFinderNET()
        {
            Dispose(false);
        }
        #endregion

        #endregion
        #region Public Methods

        #region Release Locks

        /// <summary>
        /// Drains reader levels, then writer levels, on the static lock from HSLockNET.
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
        
        public unsafe HSLineFinder* mImplementation;
        
        #endregion

        #region Parameters
        /// <summary>
        /// These bounds are copied from the native finder when the type initializes. The percentage
        /// and angle bounds are float while the other bounds are int.
        /// </summary>
        public static int hsMinimumContrastThreshold;
        /// <summary>
        /// Each setting has only a Minimum and a Maximum, with no Default. Writing a field changes
        /// just this managed copy, which is shared across the process.
        /// </summary>
        public static int hsMaximumContrastThreshold;
        public static int hsMinimumSubsamplingLevel;
        public static int hsMaximumSubsamplingLevel;
        public static int hsMinimumPositioningLevel;
        public static int hsMaximumPositioningLevel;
        public static float hsMinimumLinePercentage;
        public static float hsMaximumLinePercentage;
        public static float hsMinimumAngleDeviation;
        public static float hsMaximumAngleDeviation;
        /// <summary>
        /// Scene names are copied from the native finder's C strings.
        /// </summary>
        public static string hsFilteredSceneName;
        /// <summary>
        /// Like hsFilteredSceneName, this is filled once. Assigning either field does not rename
        /// anything in the native finder.
        /// </summary>
        public static string hsEdgeSceneName;

        /// <summary>
        /// Copies each static above from the native static of the same name, once, when the type
        /// initializes; later native changes are not seen.
        /// </summary>
        static unsafe HSLineFinderNET()
        {
            // Each assignment reads a native static through its pointer at initialization. A throw
            // here makes every later use of HSLineFinderNET fail with TypeInitializationException.
            HSLineFinderNET.hsMinimumContrastThreshold = *HSLineFinder.hsMinimumContrastThreshold;
            HSLineFinderNET.hsMaximumContrastThreshold = *HSLineFinder.hsMaximumContrastThreshold;
            HSLineFinderNET.hsMinimumSubsamplingLevel = *HSLineFinder.hsMinimumSubsamplingLevel;
            HSLineFinderNET.hsMaximumSubsamplingLevel = *HSLineFinder.hsMaximumSubsamplingLevel;
            HSLineFinderNET.hsMinimumPositioningLevel = *HSLineFinder.hsMinimumPositioningLevel;
            HSLineFinderNET.hsMaximumPositioningLevel = *HSLineFinder.hsMaximumPositioningLevel;
            HSLineFinderNET.hsMinimumLinePercentage = *HSLineFinder.hsMinimumLinePercentage;
            HSLineFinderNET.hsMaximumLinePercentage = *HSLineFinder.hsMaximumLinePercentage;
            HSLineFinderNET.hsMinimumAngleDeviation = *HSLineFinder.hsMinimumAngleDeviation;
            HSLineFinderNET.hsMaximumAngleDeviation = *HSLineFinder.hsMaximumAngleDeviation;
            // hsFilteredSceneName points to the native string pointer, so one dereference gives
            // the start of the characters. The string constructor copies them, up to the
            // terminating null, into a managed string, so later edits to the native buffer don't
            // show here.
            HSLineFinderNET.hsFilteredSceneName = new string(*HSLineFinder.hsFilteredSceneName);
            HSLineFinderNET.hsEdgeSceneName = new string(*HSLineFinder.hsEdgeSceneName);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Suppresses finalization, then calls Dispose(false), which ends the same way Dispose()
        /// does.
        /// </summary>
        public void Destroy()
        {
            GC.SuppressFinalize(this);
            Dispose(false);
            
        }

        #endregion
    }
}
