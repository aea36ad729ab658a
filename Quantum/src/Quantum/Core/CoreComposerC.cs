/*
 * Wraps game access, data-entry reads and lookup-table resolution behind object-typed static
 * methods, so callers pass and receive plain objects and must supply the right types.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication;
using Quantum.Core.Data;
using Quantum.Core.Lookup;
using Quantum.Runtime;

namespace Quantum.Core
{
    internal class CoreComposerC : OutgoingPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureRuntime()
        {
            // Unlike the other EnsureRuntime helpers, this calls RuntimeGuard.Check rather than
            // Initialize.
            RuntimeGuard.Check();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            // The game instance is returned as object, so callers must cast it back before use.
            return QuantumEnvironment.GetGame();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntryValue(object entry)
        {
            // The argument must be a DataEntry, or the cast throws InvalidCastException.
            return ((DataEntry)entry).GetValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int Resolve(object table, int key)
        {
            // The table argument must be a LookupTable, and the key is passed through unchanged to
            // its Resolve.
            return ((LookupTable)table).Resolve(key);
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
