using System.Collections.Generic;
using ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA;

namespace Quantum.Communication.Packets.Outgoing.GameCenter
{
    /// <summary>
    /// A game's achievements for a user (declared nowhere; written from its caller, the playable
    /// games request GetPlayableGamesEvent, which passes the session, the game's achievements and
    /// the game): the game's id, then each achievement's id and code with the session's user's
    /// level and progress in it (as the achievements module keeps them with the user).
    /// </summary>
    public class GameAchievementListComposer : ServerPacket
    {
        public GameAchievementListComposer(GameClient session, List<BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA> achievements, GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP game) : base((ServerPacketHeader)2668)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            WriteInteger(game.GetId());
            WriteInteger(achievements.Count);
            foreach (BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA achievement in achievements)
            {
                GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN standing = user.OAMFMAHALEDMDFPLJMDFCGODOECDFCJBGDDB.GetOrAdd(achievement.LGHFLNGCIACOICILADFOANJKHGAKFENEMBHJ,
                    code => QuantumEnvironment.GetGame().GetAchievementManager().LoadStanding(user.GetId(), code));
                WriteInteger(achievement.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                WriteString(achievement.LGHFLNGCIACOICILADFOANJKHGAKFENEMBHJ);
                WriteInteger(standing.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC);
                WriteInteger(standing.PLOFCBCCNLBFFMCAGPNMEMPILMGJLMKDJDBD);
            }
        }
    }
}
