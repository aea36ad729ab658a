/*
 * Turns an exception into its full text, with a cleaned-up stack trace when possible.
 */
using System;
using System.Diagnostics;

namespace Quantum.Server
{
    public static class Extensions
    {
        public static string GetDetails(this Exception ex)
        {
            // Any failure here is ignored, and the unchanged exception is formatted instead.
            try
            {
                ex = ex.Demystify();
            }
            catch
            {

            }

            return ex.ToString();
        }
    }
}
