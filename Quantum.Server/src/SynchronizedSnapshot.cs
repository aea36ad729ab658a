/*
 * Read-only pairing of a Frame with the DateTime of its last sync, both set once through the
 * constructor.
 */
using System;

namespace Quantum.Server {
    using Quantum.Entities;

    public class SynchronizedSnapshot {

        public SynchronizedSnapshot(Frame frame, DateTime lastSync) {
            Frame = frame;
            LastSync = lastSync;
        }

        public Frame Frame { get; }
        public DateTime LastSync { get; }
    }
}
