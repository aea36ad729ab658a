using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using Quantum.Database.Interfaces;

namespace HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC
{
    /// <summary>
    /// Users asked for by id or name: the one logged in, else one read from its users row and kept
    /// here until the clean-up drops it.
    /// </summary>
    public partial class ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ
    {
        private static readonly ConcurrentDictionary<int, DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI> _loadedUsers = new ConcurrentDictionary<int, DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI>();

        /// <summary>
        /// The users read and kept here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ICollection<DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI> AIEIIDCPIBIMHMAONNAMGOKPMJCAMOMCJCPL()
        {
            return _loadedUsers.Values;
        }

        /// <summary>
        /// Drops the kept user with this id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool OOMGLDIOLEEABKCJOIDOLDGBKHLJKPGBEAHA(int userId, out DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI removed)
        {
            return _loadedUsers.TryRemove(userId, out removed);
        }

        /// <summary>
        /// The user with this id; null when no users row has it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(int userId)
        {
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
            if (client != null && client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null)
            {
                return client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            }
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user;
            if (_loadedUsers.TryGetValue(userId, out user))
            {
                return user;
            }
            return LoadUser("SELECT * FROM `users` WHERE `id` = @key LIMIT 1", userId);
        }

        /// <summary>
        /// The user with this name (any case); null when no users row has it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI LPNPILCDENAEPCAHOFLLLDDFCGPFPDNELLIL(string username)
        {
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = GetClientManager().HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(username);
            if (client != null && client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null)
            {
                return client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            }
            foreach (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user in _loadedUsers.Values)
            {
                if (string.Equals(user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), username, System.StringComparison.OrdinalIgnoreCase))
                {
                    return user;
                }
            }
            return LoadUser("SELECT * FROM `users` WHERE `username` = @key LIMIT 1", username);
        }

        private static DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI LoadUser(string query, object key)
        {
            DataRow row;
            using (IQueryAdapter dbClient = GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery(query);
                dbClient.AddParameter("key", key);
                row = dbClient.GetRow();
            }
            if (row == null)
            {
                return null;
            }
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI.FromRow(row);
            return _loadedUsers.GetOrAdd(user.GetId(), user);
        }
    }
}
