using log4net;
using MySql.Data.MySqlClient;
using Quantum.Core;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;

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
			// The guide manager's UpdateOnDuty is declared nowhere: the guides on duty are the help
			// tickets' (the game's module 32).
			if (onDuty)
				QuantumEnvironment.GetGame().GetModule32().ELGDMCFKCKCPOGDFBGCHNMNKOFBGEHCDNBKE(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO());
			else
				QuantumEnvironment.GetGame().GetModule32().DLKCMDPCILGCCACBBKHLLAHMDGKEKIAKCMHI(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO());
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

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state, so it needs
		/// nothing from it.
		/// </summary>
		internal static void Initialize(object instance)
		{
		}
	}
}
