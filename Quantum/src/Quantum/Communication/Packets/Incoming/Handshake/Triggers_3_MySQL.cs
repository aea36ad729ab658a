/*
 * Handles the handshake packets that authenticate a session by ticket and record the client's
 * machine id. Bad input disconnects the session with -1 instead of sending an error reply. If a
 * connection requires encryption, the session must have its encryption set up before the ticket
 * arrives. A session can set its machine id only once.
 */
using System;
using Quantum.Communication;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Handshake;
using Quantum.Core;

namespace Quantum.Communication.Packets.Incoming.Handshake
{
    public partial class SsoTicketEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            string ticket = packet.PopString();

            // A missing connection or an empty ticket ends the session before any authentication
            // is tried.
            if (session.Connection == null || string.IsNullOrEmpty(ticket))
            {
                session.Disconnect(-1);
                return;
            }

            // Authentication is refused while encryption is required but not yet set up on the
            // session.
            if (session.Connection.RequiresEncryption() && session.Encryption == null)
            {
                session.Disconnect(-1);
                return;
            }

            session.TryAuthenticate(ticket);
        }

        public SsoTicketEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            Register(this);
        }
    }

    public partial class UniqueIdEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            string fingerprint = packet.PopString();
            string machineId = packet.PopString();

            // If the client sends an empty machine id, the fingerprint is used in its place and
            // must pass the same checks.
            if (machineId == string.Empty)
                machineId = fingerprint;

            // Only 32 or 33 characters are accepted, so a 31- or 34-character id disconnects. A
            // second attempt on a session that already holds a MachineId also disconnects, so the
            // stored id cannot be replaced.
            if (machineId.Length < 32 || machineId.Length > 33 || !string.IsNullOrEmpty(session.MachineId))
            {
                Console.WriteLine("Bad machineid: " + machineId);
                session.Disconnect(-1);
                return;
            }

            session.MachineId = machineId;
            // The accepted id is echoed back to the client only after it has been stored on the
            // session.
            session.SendPacket(new SetUniqueIdComposer(machineId));
        }

        public UniqueIdEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            Register(this);
        }
    }
}
