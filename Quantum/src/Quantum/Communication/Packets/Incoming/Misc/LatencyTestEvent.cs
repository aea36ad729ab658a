/*
 * Answers a latency test packet by reading one integer from it and sending that same integer
 * straight back in a latency test reply.
 */
using System.Runtime.CompilerServices;
using Quantum.Core;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Misc;

namespace Quantum.Communication.Packets.Incoming.Misc
{

    internal class LatencyTestEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LatencyTestEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            session.SendPacket(new LatencyTestComposer(packet.PopInt()));
        }
    }
}
