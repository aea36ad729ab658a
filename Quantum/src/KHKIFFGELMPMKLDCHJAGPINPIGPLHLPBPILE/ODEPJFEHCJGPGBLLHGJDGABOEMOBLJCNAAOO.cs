using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE
{
    /// <summary>
    /// The game's module 18: the landing view. Its entries are the enabled server_landing_widgets
    /// rows, read at the game's start-up and again on the periodic clean-up; a community goal
    /// takes in what users put towards it.
    /// </summary>
    public sealed class ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO
    {
        private List<DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD> _entries;

        private readonly List<HIIBNHDJOHHFDMCAJIAHJDMHKDHBHPHLPOGL.ProfileRecord> _articles;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO()
        {
            _entries = new List<DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD>();
            _articles = new List<HIIBNHDJOHHFDMCAJIAHJDMHKDHBHPHLPOGL.ProfileRecord>();
        }

        /// <summary>
        /// The game's start-up call: reads the entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP()
        {
            List<DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD> entries = new List<DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `id`, `key`, `name`, `title`, `params`, `promo` FROM `server_landing_widgets` WHERE `enabled` = '1' ORDER BY `id`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    string key = Convert.ToString(row["key"]);
                    GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM kind = FECHMAGBJOAPBIADEAPOLLKEOAPHBHLGHGOE.CMIBCKNMFCNEMMDMFFCFLBKODFKNJNJJPDIP(Convert.ToString(row["name"]));
                    entries.Add(kind == GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.CommunityGoal
                        ? new FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID(id, key, Convert.ToString(row["title"]), Convert.ToString(row["params"]), Convert.ToString(row["promo"]) == "1")
                        : new DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD(id, key, kind, Convert.ToString(row["title"]), Convert.ToString(row["params"])));
                }

                foreach (FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID goal in entries.OfType<FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID>())
                {
                    dbClient.SetQuery("SELECT `userid`, `score` FROM `server_landing_campaign_users` WHERE `id` = @key");
                    dbClient.AddParameter("key", goal.Key);
                    foreach (DataRow row in dbClient.GetTable().Rows)
                        goal.Load(Convert.ToInt32(row["userid"]), Convert.ToInt32(row["score"]));
                }
            }
            _entries = entries;
        }

        /// <summary>
        /// The game loop's pass; the entries change only when read again, so nothing is implied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
        }

        /// <summary>
        /// The periodic clean-up's call: reads the entries again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IONANMLOHFHBGABAOIFEIIPFLDJHPIKMACNG()
        {
            INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD> HLIDPHBDNHCEJDMBEPKCFOLBBPLKMAOCJIPH()
        {
            return _entries;
        }

        /// <summary>
        /// The first entry of the kind, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD HCGIGLNEADCFINGPGMFAOBBGICNILJCMCLDN(GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM kind)
        {
            return _entries.FirstOrDefault(entry => entry.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO == kind);
        }

        /// <summary>
        /// The entry the client asks for by its key, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD LBACIAJLLOHCDHBLPJBAOGHBMLEJAFDCAEKE(string key)
        {
            return _entries.FirstOrDefault(entry => entry.Key == key);
        }

        /// <summary>
        /// The community goal the achievements promotion shows (keyed "AchiviementsPromo", the name
        /// its caller sends with it), or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID EMHODMNNKAENMAALEHGKNDFKLNMGLAGHKHDB()
        {
            return LBACIAJLLOHCDHBLPJBAOGHBMLEJAFDCAEKE("AchiviementsPromo") as FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID;
        }

        /// <summary>
        /// The community goal the diamonds promotion shows (keyed "DiamondsPromo"), or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID MEMICBCBEANOPLHOIAEEIIEOOOHDBDLANOFM()
        {
            return LBACIAJLLOHCDHBLPJBAOGHBMLEJAFDCAEKE("DiamondsPromo") as FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID;
        }

        /// <summary>
        /// The view's articles (the records AKPIJJ…'s OEOJGA… sends); nothing here fills them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<HIIBNHDJOHHFDMCAJIAHJDMHKDHBHPHLPOGL.ProfileRecord> HCFHAGPKAFFNDLENAEEMEECDFMIMNOPKGHCH()
        {
            return _articles;
        }

        /// <summary>
        /// The community goal the respects promotion shows (keyed "RespectsPromo"), or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID MJOHCAGFJCLPJMPILCGBHGCLJBEMGJLMJGAC()
        {
            return LBACIAJLLOHCDHBLPJBAOGHBMLEJAFDCAEKE("RespectsPromo") as FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID;
        }
    }
}
