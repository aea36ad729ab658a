/*
 * Handles three incoming group-forum requests. The access request ignores the packet and replies
 * with a fixed status value. The other two read a group id and resolve the group through the
 * game's group manager. They then look up its forum by the group's name and reply to the same
 * session. Any failed lookup ends the request silently with no reply.
 */
using Quantum.Communication;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing;
using Quantum.Communication.Packets.Outgoing.Groups;
using Quantum.Core;
using Quantum.Groups;
using Quantum.Groups.Forums;
using Quantum.Network.Clients;

namespace Quantum.Communication.Packets.Incoming.Groups
{
    internal partial class GetForumAccessEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            ServerPacket response = new ServerPacket(ServerPacketHeader.ForumAccessStatus);
            response.WriteInteger(3);
            session.SendPacket(response);
        }

        public GetForumAccessEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            Register(this);
        }
    }

    internal class GetForumStatsEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            // Packet fields must be popped in the order the client wrote them; the group id is the
            // only field this request reads.
            int groupId = packet.PopInt();

            Group group;
            if (!QuantumEnvironment.GetGame().GetGroupManager().TryGetGroup(groupId, out group))
                return;

            // The forum is found by the group's name, not its id; if no forum comes back the
            // request is dropped.
            Forum forum = QuantumEnvironment.GetGame().GetGroupManager().GetForumManager().GetForum(group.GetName());
            if (forum == null)
                return;

            // The forum data is sent before the ready packet, and both carry the resolved group's
            // id.
            session.SendPacket(new ForumDataComposer(group.GetId(), forum.GetStats()));
            session.SendPacket(new ForumReadyComposer(group.GetId()));
        }

        public GetForumStatsEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }

    internal class GetForumThreadsEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            // Checked before anything is popped, because GetThreads below is given the session's
            // user.
            if (session == null || session.GetUser() == null)
                return;

            int groupId = packet.PopInt();
            // The page follows the group id in the packet and goes to GetThreads as received.
            int page = packet.PopInt();

            Group group;
            if (!QuantumEnvironment.GetGame().GetGroupManager().TryGetGroup(groupId, out group))
                return;

            Forum forum = QuantumEnvironment.GetGame().GetGroupManager().GetForumManager().FindForum(group.GetName());
            if (forum == null)
                return;

            ServerPacket response = new ServerPacket(ServerPacketHeader.ForumThreads);
            forum.SerializeThreads(response, 0, groupId, forum.GetThreads(page, session.GetUser(), false));
            session.SendPacket(response);
        }

        public GetForumThreadsEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }
}
