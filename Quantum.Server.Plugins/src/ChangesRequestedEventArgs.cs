/*
 * Event data carrying one ChangeSet, set at construction and exposed read-only to handlers.
 */
using Quantum.Entities;
using System;

namespace Quantum.Server.Plugins
{
    public class ChangesRequestedEventArgs : EventArgs
    {
        public ChangesRequestedEventArgs(ChangeSet changeSet)
        {
            ChangeSet = changeSet;
        }

        public ChangeSet ChangeSet { get; }
    }
}
