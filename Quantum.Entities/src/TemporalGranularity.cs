using System;

namespace Quantum.Entities
{
    /// <summary>
    /// The steps to which times are cut before they go into a frame. Frames hold times in whole
    /// seconds (SerializeValue drops fractions of a second), so every name here is one second.
    /// </summary>
    public enum TemporalGranularity
    {
        Second,
        SpanOfASecond = Second,
        CoarseSeconds = Second,
        Period = Second
    }
}
