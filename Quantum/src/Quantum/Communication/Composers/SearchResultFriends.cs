/*
 * Declares an outgoing packet type that carries only two static helpers returning constant true
 * and false.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Communication.Composers
{
    internal class SearchResultFriends : OutgoingPacket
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
    }
}
