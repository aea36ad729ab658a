using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP
{
    /// <summary>
    /// The jukebox songs (the game's module 10), loaded from jukebox_songs when the game makes it;
    /// the room's jukebox looks a song up by id.
    /// </summary>
    public class CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM
    {
        private static Dictionary<int, KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG> _songs = new Dictionary<int, KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM()
        {
            Dictionary<int, KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG> songs = new Dictionary<int, KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `id`, `length` FROM `jukebox_songs`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    songs[id] = new KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG(Convert.ToInt32(row["length"]));
                }
            }
            _songs = songs;
        }

        /// <summary>
        /// The song of the given id; null for an id the table doesn't hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG NNCDGHOOJJNIIINBJNNMKPBFPFFEMOBOFOEK(int id)
        {
            _songs.TryGetValue(id, out KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG song);
            return song;
        }
    }
}
