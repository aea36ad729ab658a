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
	internal partial class GuideSessionIsTypingEvent : IPacketEvent
	{
		/// <summary>
		/// Forwards typing status to the partner only; the sender gets no echo.
		/// </summary>
		public void Parse(GameClient session, ClientPacket packet)
		{
			bool isTyping = packet.PopBoolean();
			// Without an active session the status is ignored.
			GuideSession guideSession = QuantumEnvironment.GetGame().GetGuideManager().GetSession(session.GetHabbo().GetId());
			if (guideSession == null)
			{
				return;
			}
			guideSession.GetOtherClient(session.GetHabbo().GetId()).SendPacket(new GuideSessionPartnerIsTypingComposer(isTyping));
		}

		public GuideSessionIsTypingEvent()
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
