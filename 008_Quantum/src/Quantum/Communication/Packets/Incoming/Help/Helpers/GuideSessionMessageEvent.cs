using log4net;
using MySql.Data.MySqlClient;
using Quantum.Core;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Help.Helpers;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Helpers;


namespace Quantum.Communication.Packets.Incoming.Help.Helpers
{
	internal partial class GuideSessionMessageEvent : IPacketEvent
	{
		/// <summary>
		/// Relays a chat line from either side of a guide session to both participants, then
		/// records it in the session.
		/// </summary>
		public void Parse(GameClient session, ClientPacket packet)
		{
            string message = packet.PopString();

            // A sender with no active session gets nothing back; the message is dropped silently.
            GuideSession guideSession = QuantumEnvironment.GetGame().GetGuideManager().GetSession(session.GetHabbo().GetId());
            if (guideSession == null)
            {
                return;
            }

            // The sender receives its own message so both chat views show the same line,
            // attributed to the sender's id.
            session.SendPacket(new GuideSessionMessageComposer(session.GetHabbo().GetId(), message));
            guideSession.GetOtherClient(session.GetHabbo().GetId()).SendPacket(new GuideSessionMessageComposer(session.GetHabbo().GetId(), message));
            // Recording happens after both sends, so the log holds only messages relayed to both
            // sides.
            guideSession.AddMessage(session.GetHabbo().GetId(), message);
		}

		public GuideSessionMessageEvent()
		{
			EnsureRuntime();
			Initialize(this);
		}

		internal static void EnsureRuntime()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
		}
    }
}
