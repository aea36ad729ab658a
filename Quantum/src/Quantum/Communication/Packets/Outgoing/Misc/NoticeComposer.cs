/*
 * A server packet type with no constructor here; its only members are two static helpers that
 * return fixed true and false.
 */
using Quantum.Communication.Packets.Outgoing;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
namespace Quantum.Communication.Packets.Outgoing.Misc
{
    class NoticeComposer : ServerPacket
    {
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
