/*
 * Groups constant-boolean helpers, a runtime initializer and a string joiner on an outgoing packet
 * type, all taking and returning loosely typed values.
 */
using System.Runtime.CompilerServices;
using Quantum.Runtime;

namespace Quantum.Communication.Composers
{
    internal class UpdateFriendStatus : OutgoingPacket
    {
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureRuntime()
        {
            // Like the other EnsureRuntime helpers in this namespace, this calls Initialize.
            RuntimeGuard.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object parts)
        {
            // The argument must be an object array, and null elements become empty text, so { "a",
            // 1, null } yields "a1".
            return string.Concat((object[])parts);
        }
    }
}
