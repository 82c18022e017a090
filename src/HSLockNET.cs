/*
 * Holds the single static reader-writer lock that the wrappers' release helpers act on.
 */
using System.Threading;

namespace HexSightNet
{
	public class HSLockNET 
	{
        public static ReaderWriterLock mReaderWriterLock = new ReaderWriterLock();

        public HSLockNET()
        {
        }
	}
}
