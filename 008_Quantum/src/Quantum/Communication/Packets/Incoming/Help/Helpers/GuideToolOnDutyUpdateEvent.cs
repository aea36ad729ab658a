using log4net;
using MySql.Data.MySqlClient;
using Quantum.Core;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.HabboHotel.GameClients;


namespace Quantum.Communication.Packets.Incoming.Help.Helpers
{
	internal partial class GuideToolOnDutyUpdateEvent : IPacketEvent
	{
		/// <summary>
		/// Passes the requested on-duty flag for this client straight to the guide manager.
		/// </summary>
		public void Parse(GameClient session, ClientPacket packet)
		{
			bool onDuty = packet.PopBoolean();
			QuantumEnvironment.GetGame().GetGuideManager().UpdateOnDuty(session, onDuty);
		}

		public GuideToolOnDutyUpdateEvent()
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
