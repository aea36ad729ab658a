using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE
{
    /// <summary>
    /// A community goal entry: what each user put towards it (server_landing_campaign_users under
    /// the entry's key), completed once that reaches the amount its third parameter asks for.
    /// </summary>
    public class FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID : DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD
    {
        private readonly ConcurrentDictionary<int, int> _scores;

        /// <summary>
        /// Whether the goal is shown as a promotion too (its row's promo flag).
        /// </summary>
        public readonly bool KKAILELPEMHKKOBEKKMAHMDOCCCLOCDOGLML;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID(int id, string key, string title, string parameters, bool promo)
            : base(id, key, GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.CommunityGoal, title, parameters)
        {
            KKAILELPEMHKKOBEKKMAHMDOCCCLOCDOGLML = promo;
            _scores = new ConcurrentDictionary<int, int>();
        }

        public MILGIBGDLIBACCFGKCMECPAGHKJKPOOAJEME PEOHCAIEOMAHKEKIKEOIAONLNKACPOBKIBMA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int required;
                return int.TryParse(CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC().Split(';').ElementAtOrDefault(2), out required) && _scores.Values.Sum() >= required
                    ? MILGIBGDLIBACCFGKCMECPAGHKJKPOOAJEME.Completed
                    : MILGIBGDLIBACCFGKCMECPAGHKJKPOOAJEME.Running;
            }
        }

        /// <summary>
        /// Whether the user has put something towards the goal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AIBOFOLKJHNIKGJHNINCBHAFEOEAGHKKEMFI(int userId)
        {
            return _scores.ContainsKey(userId);
        }

        /// <summary>
        /// Records what the user put towards the goal, written to its row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MCDNEIPDHPKNLCIAMOPIGHJGCGNBCLAPNBJM(int userId, int value)
        {
            _scores[userId] = value;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("REPLACE INTO `server_landing_campaign_users` (`id`, `userid`, `score`) VALUES (@key, @user, @score)");
                dbClient.AddParameter("key", Key);
                dbClient.AddParameter("user", userId);
                dbClient.AddParameter("score", value);
                dbClient.RunQuery();
            }
        }

        /// <summary>
        /// Takes in a user's stored score as read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Load(int userId, int score)
        {
            _scores[userId] = score;
        }
    }
}
