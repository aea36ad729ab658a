/*
 * Exception for a failure to take timing control, with the three usual constructor shapes
 * forwarding to Exception.
 */
using System;
using Quantum.Transport.Localization;

namespace Quantum.Transport
{
    public class FailedToTakeTimingControlException:Exception
    {
        /// <summary>
        /// The message comes from the Text resource class rather than the caller.
        /// </summary>
        public FailedToTakeTimingControlException()
            :base(Text.FailedToTakeTimingControlException)
        {
            
        }

        public FailedToTakeTimingControlException(string message)
            :base(message)
        {
            
        }

        public FailedToTakeTimingControlException(string message, Exception innerException)
            :base(message, innerException)
        {
            
        }
    }
}
