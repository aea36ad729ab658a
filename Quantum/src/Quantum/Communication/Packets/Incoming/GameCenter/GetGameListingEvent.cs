/*
 * Answers a game-list request by taking the collection of games from the GetModule19 module and
 * sending it back wrapped in a RecordListComposer. The incoming packet is never read. CurrentGame
 * and SendTo are thin wrappers that Parse calls in that order, and the constructor runs
 * InitializeModule before AttachInstance.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IServerPacket = DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using GameListComposer = ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ.RecordListComposer;
using Quantum.Core;
using GameData = GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP;

namespace Quantum.Communication.Packets.Incoming.GameCenter
{
    partial class GetGameListingEvent : IPacketEvent
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Parse(GameClient session, ClientPacket packet)
		{
			// The collection goes to the composer exactly as returned, with no filtering. An empty
			// collection still produces a reply.
			ICollection<GameData> games = CurrentGame().GetModule19().PIIHFNPBNFLIJIGAOJBGMBACFEDCIFEIBKAF();
			SendTo(session, new GameListComposer(games));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetGameListingEvent()
		{
			InitializeModule();
			AttachInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game CurrentGame()
		{
			return QuantumEnvironment.GetGame();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendTo(GameClient session, IServerPacket packet)
		{
			session.SendPacket(packet);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeModule()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
		}

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state, so it needs
		/// nothing from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachInstance(object instance)
		{
		}
	}
}
