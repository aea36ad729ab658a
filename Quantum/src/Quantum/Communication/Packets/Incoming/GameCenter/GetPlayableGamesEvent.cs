/*
 * Answers a request for one game's play details. It reads a game id and looks the game up. If the
 * game is found, it sends three packets in a fixed order: the daily plays count, the account
 * status, and the game's achievements for this session. An unknown id sends nothing, and the
 * constructor calls RuntimeGuard.Initialize directly before AttachInstance.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.GameCenter;
using Quantum.Core;

namespace Quantum.Communication.Packets.Incoming.GameCenter
{
    using GameData = GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP;
    using AchievementManager = ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD;
    using Game = EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game;
    partial class GetPlayableGamesEvent : IPacketEvent
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Parse(GameClient session, ClientPacket packet)
		{
			int gameId = packet.PopInt();

			GameData game;
			// Success is judged by the out value tested below, not by the boolean TryGetGame
			// returns.
			QuantumEnvironment.GetGame().GetModule19().TryGetGame(gameId, out game);
			if (game == null)
			{
				return;
			}

			session.SendPacket(new PlayableGamesComposer(gameId, game.GetDailyPlays()));
			session.SendPacket(new GameAccountStatusComposer(gameId));
			// Achievements are fetched by game id from the achievement manager. The composer then
			// receives them together with the session and the game.
			session.SendPacket(new GameAchievementListComposer(session, AchievementManagerOf(QuantumEnvironment.GetGame()).GetGameAchievements(gameId), game));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetPlayableGamesEvent()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
			AttachInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AchievementManager AchievementManagerOf(Game game)
		{
			return game.GetAchievementManager();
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
