/*
 * Handles a client request for one page of a game's leaderboard. After checking that the session
 * has a Habbo, it reads the game id, the ranking type and the paging values, then looks up the
 * game and picks a ranking by type. It replies with one GameLeaderboardMessageComposer packet
 * built from that ranking. Any failed step returns without a reply: no session or Habbo, an
 * unknown game, an unsupported type or no ranking. The static helpers only wrap the environment,
 * manager and packet calls that Parse chains together, and the constructor runs InitializeModule
 * before AttachInstance.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing;
using Quantum.Core;
using GameData = GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP;
using GameDataManager = GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.IDGAOKAHIGFIEAFCDOEHLBJBCFGCLPBJILBH;
using LeaderboardManager = DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF.LMDJHCADBONDIGNIDHJLBBAGIOIDACIPJFOH;
using Leaderboard = DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF.GameScoreboard;

namespace Quantum.Communication.Packets.Incoming.GameCenter
{
    partial class GetGameLeaderboardEvent : IPacketEvent
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Parse(GameClient session, ClientPacket packet)
		{
			if (session == null || session.GetHabbo() == null)
			{
				return;
			}

			// Values must be popped in the order the client wrote them: game id, type, two values
			// this handler does not use, offset, then limit. Dropping either unused pop would
			// shift offset and limit onto the wrong fields.
			int gameId = ReadInt(packet);
			int type = ReadInt(packet);
			packet.PopInt();
			packet.PopInt();
			int offset = packet.PopInt();
			int limit = ReadInt(packet);

			GameData game;
			// TryGetGame's returned boolean decides here, so an unknown id ends the request with
			// no reply.
			if (!CurrentGame().GetModule19().TryGetGame(gameId, out game))
			{
				return;
			}

			Leaderboard leaderboard = null;
			// Type 0 selects this week's ranking and type 1 last week's (the rankings hold only
			// those two); any other type leaves it null and nothing is sent.
			if (type == 0)
			{
				leaderboard = LeaderboardManagerOf(GameDataManagerOf(CurrentGame())).AJDONOFAGHJHBDLMEOLLIINBLDBLCOPGJFHG(GameNameOf(game));
			}
			else if (type == 1)
			{
				leaderboard = CurrentGame().GetModule19().DMAFAFHOFOBBDMMENPFNONEDIJNLNBGFIDCM().KENDLOIOCDKLCDMLPFBGINNBCPANDLKOJFCG(game.GetName());
			}

			if (leaderboard == null)
			{
				return;
			}

			ServerPacket response = new ServerPacket(ServerPacketHeader.GameLeaderboardMessageComposer);
			// GetTop takes limit before offset, the reverse of the read order. The same type goes
			// to both GetTop and Serialize, so the written page is tagged with the ranking it came
			// from.
			leaderboard.Serialize(response, type, gameId, leaderboard.GetTop(limit, offset, type, session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()));
			session.SendPacket(response);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetGameLeaderboardEvent()
		{
			InitializeModule();
			AttachInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadInt(ClientPacket packet)
		{
			return packet.PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game CurrentGame()
		{
			return QuantumEnvironment.GetGame();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static GameDataManager GameDataManagerOf(EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game)
		{
			return game.GetModule19();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LeaderboardManager LeaderboardManagerOf(GameDataManager manager)
		{
			return manager.DMAFAFHOFOBBDMMENPFNONEDIJNLNBGFIDCM();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GameNameOf(GameData game)
		{
			return game.GetName();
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
