using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA
{
    public sealed partial class NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD
    {
        /// <summary>
        /// Progresses the client's user in the achievement with the code (by the amount, or to it
        /// when fromZero); each level reached gives the user that level's badge (the code followed
        /// by the level), its reward in the default currency and its achievement points. False
        /// when there's no user, the code is unknown or the last level was already reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, string code, int amount, bool fromZero)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = client?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            if (user == null || !_achievements.ContainsKey(code))
                return false;

            int userId = user.GetId();
            GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN standing = user.OAMFMAHALEDMDFPLJMDFCGODOECDFCJBGDDB.GetOrAdd(code, key => LoadStanding(userId, key));
            if (!Progress(userId, code, standing, amount, fromZero, out List<DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH> reached))
                return false;

            foreach (DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH level in reached)
            {
                user.FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE().GiveBadge(code + level.AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC, true, null, false);
                user.ADJBJMLNPBCBEHCPCGMBOIKLOLDIEGEAIDDP(0, level.OEAFINJOPPDKBNIJIJKNHGELAHMKJPDMIIFM, true, "Achievement");
                PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics statistics = user.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
                statistics.SetAchievementPoints(statistics.GetAchievementPoints() + level.HKKCJECNONNNFJFKLJKKADFNAAIJFOEKCLBC);
            }
            return true;
        }

        /// <summary>
        /// Progresses the client's user in the achievement a furniture definition names by its id
        /// (the id of the achievement's first row), as the one with that achievement's code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, int achievementId, int amount, bool fromZero)
        {
            foreach (BLCGJNNAAPBDEDLGAIOLPFILJPIINFKHBHFA achievement in _achievements.Values)
            {
                if (achievement.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == achievementId)
                    return FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(client, achievement.LGHFLNGCIACOICILADFOANJKHGAKFENEMBHJ, amount, fromZero);
            }
            return false;
        }

        /// <summary>
        /// The room entry's notice that the client's user visits someone else's room; the entry
        /// achievement itself is progressed by its own call, so nothing is implied here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IBKJGFOGKPEIFPPPGJDCDGNHIKHPADOPBHCD(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session)
        {
        }
    }
}
