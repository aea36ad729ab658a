using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace COLGBINLMLLEBFHOKCBJBJONOKOFJNNNNILH
{
    /// <summary>
    /// The game's module 27: the effects forced on users by their rank. A user entering a room
    /// gets its rank's effect (unless it opted out of forced effects), and wired can't give anyone
    /// an effect a rank holds. Loaded once from the rank_effects table when the game builds its
    /// modules.
    /// </summary>
    public sealed partial class OLDKCHPFIDECMACNDJJAAJBHIPPCAHMCPGEH
    {
        private readonly Dictionary<int, AFDJHGLCDGOOBKAILJDELPJENLLMLAGEKFFM> _ranks;
        private readonly HashSet<int> _effects;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OLDKCHPFIDECMACNDJJAAJBHIPPCAHMCPGEH()
        {
            _ranks = new Dictionary<int, AFDJHGLCDGOOBKAILJDELPJENLLMLAGEKFFM>();
            _effects = new HashSet<int>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `rank_id`, `effect_id` FROM `rank_effects`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    AFDJHGLCDGOOBKAILJDELPJENLLMLAGEKFFM entry = new AFDJHGLCDGOOBKAILJDELPJENLLMLAGEKFFM(Convert.ToInt32(row["rank_id"]), Convert.ToInt32(row["effect_id"]));
                    _ranks[entry.Rank] = entry;
                    _effects.Add(entry.MPMMGLCHJHCDOKBGHGHLKCLJGPICFJMNMNPI());
                }
            }
        }

        /// <summary>
        /// The forced effect of a rank, if the rank has one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(int rank, out AFDJHGLCDGOOBKAILJDELPJENLLMLAGEKFFM entry)
        {
            return _ranks.TryGetValue(rank, out entry);
        }

        /// <summary>
        /// Whether the effect is one a rank holds, barred from anyone else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IGFOBCLMAEBAHJPAPPEHIFPDFDAOABCKMFCC(int effectId)
        {
            return _effects.Contains(effectId);
        }
    }

    /// <summary>
    /// A rank's forced effect (a rank_effects row).
    /// </summary>
    public sealed class AFDJHGLCDGOOBKAILJDELPJENLLMLAGEKFFM
    {
        public readonly int Rank;
        private readonly int _effectId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AFDJHGLCDGOOBKAILJDELPJENLLMLAGEKFFM(int rank, int effectId)
        {
            Rank = rank;
            _effectId = effectId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MPMMGLCHJHCDOKBGHGHLKCLJGPICFJMNMNPI()
        {
            return _effectId;
        }
    }
}
