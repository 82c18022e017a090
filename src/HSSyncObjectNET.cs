/*
 * The runtime serializes calls into this object's synchronization domain, and the true argument
 * makes that domain reentrant.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Contexts;

namespace HexSightNet
{
    [Synchronization(SynchronizationAttribute.REQUIRED, true)]
    public class HSSyncObjectNET : ContextBoundObject 
    {
        public HSSyncObjectNET() 
        {
        }
    }
}
