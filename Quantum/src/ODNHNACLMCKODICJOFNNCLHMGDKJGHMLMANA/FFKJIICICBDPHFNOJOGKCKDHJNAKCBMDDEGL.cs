using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA
{
    /// <summary>
    /// The television's videos (the game's module 09), loaded once from television_videos when
    /// the game makes it, by row id.
    /// </summary>
    public class FFKJIICICBDPHFNOJOGKCKDHJNAKCBMDDEGL
    {
        public Dictionary<int, FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO> ELCFCOOIPBKHMEEDHNNEBEGJFEKNPBJCDJAF;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FFKJIICICBDPHFNOJOGKCKDHJNAKCBMDDEGL()
        {
            ELCFCOOIPBKHMEEDHNNEBEGJFEKNPBJCDJAF = new Dictionary<int, FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `id`, `video_id` FROM `television_videos`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    ELCFCOOIPBKHMEEDHNNEBEGJFEKNPBJCDJAF[id] = new FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO(Convert.ToString(row["video_id"]));
                }
            }
        }

        /// <summary>
        /// All the videos.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<FHMHBJKDFPMJMONEHPODCAGOMEOCDFCJOGDO> NIDHHBKAHPGPNKKNDIHMGHAMEOJMHMILJLGA()
        {
            return ELCFCOOIPBKHMEEDHNNEBEGJFEKNPBJCDJAF.Values;
        }
    }
}
