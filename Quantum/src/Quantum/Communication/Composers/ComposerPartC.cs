/*
 * Extracts a user's id from a loosely typed object and offers two constant-boolean helpers, all
 * static on an outgoing packet type.
 */
using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Users;

namespace Quantum.Communication.Composers
{
    internal class ComposerPartC : OutgoingPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserId(object user)
        {
            return ((UserCache)user).GetId();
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
