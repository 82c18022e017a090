using System;
using System.Runtime.InteropServices;

namespace HexSightNet{
public partial class HSSamplingToolNET : IDisposable {

	private bool mAttached;
	private bool mDisposed;
	public unsafe HSSamplingTool * mImplementation;
		
	public enum hsProcessingFormat
{
hsNative = 0, 
hsGreyScale = 1, 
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


public virtual void Dispose()
{
	// Take self off the Finalization queue
	// to prevent finalization code for this object
	// from executing a second time.
	Dispose(true);
	GC.SuppressFinalize(this);
}

/// <summary>
/// Lets go of the native object on the first call only. It was handed in attached, so it
/// belongs to the caller and is never deleted here.
/// </summary>
protected virtual unsafe void Dispose(bool disposing)
{
	if(!mDisposed)
	{
		mImplementation = null;
		mDisposed = true;
	}
}

~HSSamplingToolNET()
{
	Dispose(false);
}
        protected void ReleaseLock()
        {
            // ReaderWriterLock is reentrant, so one thread may hold the reader lock several times;
            // releasing in a loop until IsReaderLockHeld is false drops every nested hold.
            if(HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            do
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }while(HSLockNET.mReaderWriterLock.IsReaderLockHeld);

            
            // Same for the writer lock: each nested acquire needs its own release before another
            // thread can enter.
            if(HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            do
            {
                HSLockNET.mReaderWriterLock.ReleaseWriterLock();
            }while(HSLockNET.mReaderWriterLock.IsWriterLockHeld);
        }

        /// <summary>
        /// Releases only one level of a nested reader hold; the guard avoids the exception thrown
        /// when releasing a lock the thread does not hold.
        /// </summary>
        protected void ReleaseReaderLock()
        {
            if(HSLockNET.mReaderWriterLock.IsReaderLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseReaderLock();
            }
        }

        protected void ReleaseWriterLock()
        {
            if(HSLockNET.mReaderWriterLock.IsWriterLockHeld)
            {
                HSLockNET.mReaderWriterLock.ReleaseWriterLock();
            }
        }

public unsafe HSSamplingToolNET([MarshalAs(UnmanagedType.U1)] bool FromBaseClass,HSSamplingTool * Object)
	:base()
{
	mAttached = true;
	mDisposed = false;
	// The pointer is stored as given; the wrapper does not allocate it.
	mImplementation = Object;
}
/// <summary>
/// Suppresses finalization first, then runs the non-managed disposal path.
/// </summary>
public void ecl(){
GC.SuppressFinalize(this);
Dispose(false);}
}
}
