/*
 * Tests the protected release calls that wrappers inherit over the process-wide HSLockNET
 * reader-writer lock. ReleaseLock must drop every nested reader or writer hold of the calling
 * thread. ReleaseReaderLock and ReleaseWriterLock drop one level each, and do nothing when the
 * thread holds no lock.
 */
using System.Threading;
using HexSightNet;
using Xunit;

public class LockTests
{
    /// <summary>
    /// Every test shares this one static lock, and a ReaderWriterLock hold belongs to the thread
    /// that took it.
    /// </summary>
    static readonly ReaderWriterLock Lock = HSLockNET.mReaderWriterLock;

    /// <summary>
    /// Reaches the protected lock releases as a class derived by a caller does.
    /// </summary>
    class Holder : HSBarcodeNET
    {
        public unsafe Holder() : base(false, null)
        {
        }

        public void ReleaseAll() => ReleaseLock();
        public void ReleaseReader() => ReleaseReaderLock();
        public void ReleaseWriter() => ReleaseWriterLock();
    }

    [Fact]
    public void ReleaseLockDrainsNestedHoldsSoAnotherThreadGetsTheWriterLock()
    {
        var holder = new Holder();
        Lock.AcquireReaderLock(1000);
        Lock.AcquireReaderLock(1000);
        holder.ReleaseAll();
        Assert.False(Lock.IsReaderLockHeld);

        // This writer acquire works only because the reader holds were fully dropped. A thread
        // still holding a reader lock would wait on itself until the 1000 ms timeout.
        Lock.AcquireWriterLock(1000);
        Lock.AcquireWriterLock(1000);
        holder.ReleaseAll();
        Assert.False(Lock.IsWriterLockHeld);

        bool acquired = false;
        // ReaderWriterLock hands the writer lock again to a thread that already holds it, so only
        // a second thread can show that no hold is left. That thread would time out after 1000 ms
        // otherwise.
        var other = new Thread(() =>
        {
            Lock.AcquireWriterLock(1000);
            acquired = Lock.IsWriterLockHeld;
            Lock.ReleaseWriterLock();
        });
        other.Start();
        other.Join();
        Assert.True(acquired);
    }

    [Fact]
    public void ReleaseReaderAndWriterLockDropOneLevelAndNothingWithoutAHold()
    {
        var holder = new Holder();
        // With no hold, the plain ReaderWriterLock release calls throw, so these must return
        // quietly.
        holder.ReleaseReader();
        holder.ReleaseWriter();

        Lock.AcquireReaderLock(1000);
        Lock.AcquireReaderLock(1000);
        holder.ReleaseReader();
        Assert.True(Lock.IsReaderLockHeld);
        holder.ReleaseReader();
        Assert.False(Lock.IsReaderLockHeld);

        Lock.AcquireWriterLock(1000);
        Lock.AcquireWriterLock(1000);
        holder.ReleaseWriter();
        Assert.True(Lock.IsWriterLockHeld);
        holder.ReleaseWriter();
        Assert.False(Lock.IsWriterLockHeld);
    }
}
