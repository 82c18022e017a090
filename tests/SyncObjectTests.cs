/*
 * Tests that methods of a class derived from HSSyncObjectNET never run on two threads at once.
 * Four threads each call Work ten times, and the highest number of threads seen inside Work must
 * stay 1.
 */
using System;
using System.Linq;
using System.Threading;
using HexSightNet;
using Xunit;

public class SyncObjectTests
{
    class Counter : HSSyncObjectNET
    {
        int inside;
        int most;

        public int Most => most;

        public void Work()
        {
            int now = Interlocked.Increment(ref inside);
            most = Math.Max(most, now);
            // The sleep widens each call, so any overlap between threads would push most above 1.
            Thread.Sleep(5);
            Interlocked.Decrement(ref inside);
        }
    }

    [Fact]
    public void CallsFromSeveralThreadsNeverOverlap()
    {
        var counter = new Counter();
        var threads = Enumerable.Range(0, 4).Select(_ => new Thread(() =>
        {
            for (int i = 0; i < 10; i++) counter.Work();
        })).ToList();
        threads.ForEach(thread => thread.Start());
        threads.ForEach(thread => thread.Join());
        Assert.Equal(1, counter.Most);
    }
}
