/*
 * Event data carrying a settable Frame, so handlers can read or assign it.
 */
using System;
using Quantum.Entities;

namespace Quantum.Server.Plugins
{
    public class SnapshotRequestedEventArgs : EventArgs
    {
        public Frame Frame { get; set; }
    }
}
