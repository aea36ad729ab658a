using System.Collections.Generic;
using System.Linq;
using Quantum;

namespace ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA
{
    public sealed partial class NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD
    {
        /// <summary>
        /// A game center game's achievements (declared nowhere; written from its caller, the
        /// playable games request): those whose category is the game's name, the only tie the
        /// achievements table gives between an achievement and a game; none for an unknown game.
        /// </summary>
        public List<BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA> GetGameAchievements(int gameId)
        {
            if (!QuantumEnvironment.GetGame().GetModule19().TryGetGame(gameId, out GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game))
                return new List<BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA>();
            return _achievements.Values.Where(achievement => achievement.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO == game.GetName()).ToList();
        }
    }
}
