using System.Runtime.CompilerServices;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.GameCenter;
using Quantum.Core;
using Quantum.HabboHotel;
using Quantum.HabboHotel.Achievements;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Games;

namespace Quantum.Communication.Packets.Incoming.GameCenter
{
    partial class GetPlayableGamesEvent : IPacketEvent
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Parse(GameClient session, ClientPacket packet)
		{
			// The game id is the only field this request reads.
			int gameId = packet.PopInt();

			GameData game;
			// The result of TryGetGame is ignored; the null check on the out value stands in for
			// it.
			QuantumEnvironment.GetGame().GetGameDataManager().TryGetGame(gameId, out game);
			if (game == null)
			{
				return;
			}

			// Three replies are sent in order: daily plays, account status, then the game's
			// achievements for this session.
			session.SendPacket(new PlayableGamesComposer(gameId, game.GetDailyPlays()));
			session.SendPacket(new GameAccountStatusComposer(gameId));
			session.SendPacket(new GameAchievementListComposer(session, AchievementManagerOf(QuantumEnvironment.GetGame()).GetGameAchievements(gameId), game));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GetPlayableGamesEvent()
		{
			ModuleInitializer.Initialize();
			AttachInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AchievementManager AchievementManagerOf(Game game)
		{
			return game.GetAchievementManager();
		}
	}
}
