/*
 * Defines an outgoing packet type whose only members are two static helpers returning fixed true
 * and false values.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication;

namespace Quantum.Core
{
    internal class SubscriptionModule : OutgoingPacket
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
