/*
 * Answers each incoming request by sending one new ResponseComposer packet back to the sending
 * session; the constructor runs RuntimeGuard.Initialize first.
 */
using System.Runtime.CompilerServices;
using Quantum.Core;
using Quantum.Communication.Packets.Outgoing;

namespace Quantum.Communication.Packets.Incoming.Handlers
{
    internal class RequestComposerEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            // The packet's contents are never read, so every request gets the same reply.
            session.SendPacket(new ResponseComposer());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RequestComposerEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }
}
