/*
 * Holds the same static helpers as CoreComposerA: a passthrough to RuntimeGuard.Initialize and
 * helpers returning constant true and false.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication;
using Quantum.Runtime;

namespace Quantum.Core
{
    internal class CoreComposerB : OutgoingPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureRuntime()
        {
            // This class keeps no state, so the call only forwards to the guard.
            RuntimeGuard.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
