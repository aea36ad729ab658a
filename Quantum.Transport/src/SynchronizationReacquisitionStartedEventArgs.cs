/*
 * Event data for the start of a synchronization reacquisition, holding whichever rejection
 * exception it was built with.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;

namespace Quantum.Transport
{
    public class SynchronizationReacquisitionStartedEventArgs : EventArgs
    {
        /// <summary>
        /// Each constructor sets only its own exception and leaves the other property null, so a
        /// handler tells the cause by which one is non-null.
        /// </summary>
        public SynchronizationReacquisitionStartedEventArgs(ChangeSetRejectedException changeSetRejectionException)
        {
            ChangeSetRejectionException = changeSetRejectionException;
        }

        public SynchronizationReacquisitionStartedEventArgs(PortableChangeSetRejectionException portableChangeSetRejectionException)
        {
            PortableChangeSetRejectionException = portableChangeSetRejectionException;
        }

        public ChangeSetRejectedException ChangeSetRejectionException { get; }

        public PortableChangeSetRejectionException PortableChangeSetRejectionException { get; }
    }
}
