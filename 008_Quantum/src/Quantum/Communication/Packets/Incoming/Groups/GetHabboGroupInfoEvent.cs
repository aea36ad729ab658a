namespace Quantum.Communication.Packets.Incoming.Groups
{
    using Quantum.Core;
    using Quantum.Communication.Packets;
    using Quantum.Communication.Packets.Incoming;
    using Quantum.Communication.Packets.Outgoing.Groups;
    using Quantum.HabboHotel.GameClients;
    using Quantum.HabboHotel.Groups;
    using System.Runtime.CompilerServices;

    internal class GetHabboGroupInfoEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GetHabboGroupInfoEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            // Details go out only for the player's favourite group. With no such group, nothing is
            // sent.
            Group group = QuantumEnvironment.GetGame().GetGroupManager().GetGroup(session.GetHabbo().GetStats().GetFavouriteGroupId());
            if (group == null)
            {
                return;
            }

            // The user's groups are refreshed before the info is composed, so the composer runs
            // after the refresh.
            QuantumEnvironment.GetGame().GetGroupManager().RefreshUserGroups(session, false);
            session.SendMessage(new GroupInfoComposer(group, session.GetHabbo()));
        }
    }
}
