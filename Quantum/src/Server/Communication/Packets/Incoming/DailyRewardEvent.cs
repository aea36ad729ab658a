using Fleck;
using System.Runtime.CompilerServices;
using Server.Clients;
using Server.Communication;
using Server.Communication.Packets.Outgoing;
using Server.Players;
using Server.Utilities;

namespace Server.Communication.Packets.Incoming
{
    internal class DailyRewardEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, string message, IWebSocketConnection socket)
        {
            if (session.GetPlayer() == null)
            {
                return;
            }

            if (!session.GetPlayer().IsLoggedIn())
            {
                return;
            }

            // "-1" only marks the reward as seen and never grants it.
            if (message == "-1")
            {
                session.GetPlayer().SetDailyRewardSeen(true);
                return;
            }

            if (session.GetPlayer().HasDailyReward())
            {
                // The flag is cleared before the item is added, so a repeated claim in this
                // handler gets "65|0" instead of a second grant.
                session.GetPlayer().SetHasDailyReward(false);
                session.SendMessage("65|1");
                // Item 1 with 86400, the number of seconds in one day.
                session.GetPlayer().GetInventory().AddItem(1, 86400);
                session.SendPacket(new DailyRewardComposer(session));
                return;
            }

            session.SendMessage("65|0");
            session.GetPlayer().SetDailyRewardSeen(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DailyRewardEvent()
        {
            RuntimeGuard.Initialize();
        }
    }
}
