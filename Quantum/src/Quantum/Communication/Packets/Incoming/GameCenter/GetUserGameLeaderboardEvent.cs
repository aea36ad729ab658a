/*
 * Answers a request for the ranking around the requesting user in one game. After checking the
 * session and its Habbo, it reads a game id and a scope value, finds the game and takes its
 * current-week ranking. It then sends one GameUserLeaderboardMessageComposer packet holding the
 * entries GetNearby returns. Each failed step returns without a reply. Unlike the other handlers,
 * the class is not partial and its constructor only calls InitializeModule.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing;
using Quantum.Core;
using GameData = GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP;
using Leaderboard = DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF.GameScoreboard;

namespace Quantum.Communication.Packets.Incoming.GameCenter
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    class GetUserGameLeaderboardEvent : IPacketEvent
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Parse(GameClient session, ClientPacket packet)
		{
			// HabboOf is called here as a guard and again when serializing, and both calls read
			// the same session method.
			if (session == null || HabboOf(session) == null)
			{
				return;
			}

			int gameId = ReadInt(packet);
			// Scope is read second and passed unchanged to GetNearby as its first argument.
			int scope = packet.PopInt();

			GameData game;
			// An unknown game id ends the request before any ranking lookup.
			if (!QuantumEnvironment.GetGame().GetModule19().TryGetGame(gameId, out game))
			{
				return;
			}

			// Only this week's ranking is used here, so type 0 is serialized below.
			Leaderboard leaderboard = QuantumEnvironment.GetGame().GetModule19().DMAFAFHOFOBBDMMENPFNONEDIJNLNBGFIDCM().AJDONOFAGHJHBDLMEOLLIINBLDBLCOPGJFHG(game.GetName());
			if (leaderboard == null)
			{
				return;
			}

			ServerPacket response = new ServerPacket(ServerPacketHeader.GameUserLeaderboardMessageComposer);
			// The final true (friends only) is passed to GetNearby together with the current Habbo.
			leaderboard.Serialize(response, 0, gameId, leaderboard.GetNearby(scope, HabboOf(session), true));
			session.SendPacket(response);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetUserGameLeaderboardEvent()
		{
			InitializeModule();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Habbo HabboOf(GameClient session)
		{
			return session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadInt(ClientPacket packet)
		{
			return packet.PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeModule()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
		}
	}
}
