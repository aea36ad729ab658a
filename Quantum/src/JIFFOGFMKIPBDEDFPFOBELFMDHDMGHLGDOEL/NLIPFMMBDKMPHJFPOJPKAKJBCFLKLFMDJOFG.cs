namespace JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using Quantum;
    using Quantum.Database.Interfaces;

    /// <summary>
    /// A user's avatar effects: the effects it owns (its user_effects rows) and the effect its
    /// avatar currently shows.
    /// </summary>
    public class NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG
    {
        private PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI _habbo;
        private readonly List<GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN> _effects = new List<GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN>();
        private int _currentEffect;

        /// <summary>Reads the effects the user owns.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Init(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo)
        {
            _habbo = habbo;
            _effects.Clear();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `user_effects` WHERE `user_id` = @id");
                dbClient.AddParameter("id", habbo.GetId());
                using (DataTable table = dbClient.GetTable())
                {
                    foreach (DataRow row in table.Rows)
                    {
                        _effects.Add(new GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN(Convert.ToInt32(row["id"]), habbo.GetId(),
                            Convert.ToInt32(row["effect_id"]), Convert.ToDouble(row["total_duration"]), Convert.ToString(row["is_activated"]) == "1",
                            Convert.ToDouble(row["activated_stamp"]), Convert.ToInt32(row["quantity"])));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The user's effect with this sprite, or null; activatedOnly skips those not activated,
        /// unactivatedOnly those already activated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN ODHKJBEKAJNHHMHGJJENICJFCNJJFECALJMO(int spriteId, bool activatedOnly, bool unactivatedOnly)
        {
            foreach (GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN effect in _effects)
            {
                if (effect.SpriteId != spriteId)
                    continue;
                if (activatedOnly && !effect.OEJLILKFLIJKKKFLJDKEPKGKOFCFDELDIMDC())
                    continue;
                if (unactivatedOnly && effect.OEJLILKFLIJKKKFLJDKEPKGKOFCFDELDIMDC())
                    continue;
                return effect;
            }
            return null;
        }

        /// <summary>Whether the user has an effect with this sprite (under the same two filters).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DMDFGDJPFLBNJADKHECMCNEPBJHIBLHANHCM(int spriteId, bool activatedOnly, bool unactivatedOnly) =>
            ODHKJBEKAJNHHMHGJJENICJFCNJJFECALJMO(spriteId, activatedOnly, unactivatedOnly) != null;

        /// <summary>The effect the user's avatar shows; 0 for none.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() => _currentEffect;

        /// <summary>Sets the effect the avatar shows without telling the room (as it leaves).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MEOMKFKMPOHKLOJINILEEAKECAONHBOGHHFB(int effectId) => _currentEffect = effectId;

        /// <summary>Puts the effect on the user's avatar and shows it to the room the user is in.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(int effectId)
        {
            _currentEffect = effectId;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = _habbo.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
                return;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(_habbo.GetId());
            if (roomUser == null)
                return;
            room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.PKAKHOKADIPKIKKOPAAKFCPPAMMICLMACDKI(roomUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, effectId), false);
        }
    }
}
