using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quantum.Communication.Interfaces;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.GameCenter;
using Quantum.Core;
using Quantum.HabboHotel;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Games;

namespace Quantum.Communication.Packets.Incoming.GameCenter
{
    partial class GetGameListingEvent : IPacketEvent
    {
		/// <summary>
		/// Sends the full list of games to the client. The session is not checked here, so a null
		/// session would fail in SendTo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Parse(GameClient session, ClientPacket packet)
		{
			// Every known game is included, and the packet's contents are never read.
			ICollection<GameData> games = CurrentGame().GetGameDataManager().GetGames();
			SendTo(session, new GameListComposer(games));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetGameListingEvent()
		{
			InitializeModule();
			AttachInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Game CurrentGame()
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
			ModuleInitializer.Initialize();
		}
	}
}
