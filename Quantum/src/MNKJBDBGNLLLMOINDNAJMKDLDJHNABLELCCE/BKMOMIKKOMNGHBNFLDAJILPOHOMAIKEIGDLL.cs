using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE
{
    /// <summary>
    /// The game's module 15: the groups. The groups with their members and requests, and the
    /// badge colours a group may take (group_colours: kind 1 the first colours, 2 the second),
    /// read when the game builds its modules; new groups are written as they're made.
    /// </summary>
    public sealed partial class BKMOMIKKOMNGHBNFLDAJILPOHOMAIKEIGDLL
    {
        private readonly ConcurrentDictionary<int, HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM> _groups;

        /// <summary>
        /// The first badge colours, by id.
        /// </summary>
        public readonly Dictionary<int, HMGGIAAHOILLHDCIDCIDBBGECLOKFKLBDLDC> ILHNPPCMLNKNNNBKBIGGMFNFPABFCFHKAKAF;

        /// <summary>
        /// The second badge colours, by id.
        /// </summary>
        public readonly Dictionary<int, OAOPOFDAGAGIHFPHDPPKJFHILMJFMANOHMME> HJJOIGEHNPAJLAOOFAEJCKOJGBFGABNIFEKE;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BKMOMIKKOMNGHBNFLDAJILPOHOMAIKEIGDLL()
        {
            _groups = new ConcurrentDictionary<int, HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM>();
            ILHNPPCMLNKNNNBKBIGGMFNFPABFCFHKAKAF = new Dictionary<int, HMGGIAAHOILLHDCIDCIDBBGECLOKFKLBDLDC>();
            HJJOIGEHNPAJLAOOFAEJCKOJGBFGABNIFEKE = new Dictionary<int, OAOPOFDAGAGIHFPHDPPKJFHILMJFMANOHMME>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `id`, `kind`, `colour` FROM `group_colours`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    int id = Convert.ToInt32(row["id"]);
                    if (Convert.ToInt32(row["kind"]) == 1)
                        ILHNPPCMLNKNNNBKBIGGMFNFPABFCFHKAKAF[id] = new HMGGIAAHOILLHDCIDCIDBBGECLOKFKLBDLDC { LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO = id, BIIHMDKKNBCGDAPJFBFGAOJHELIOFAEDJPNH = Convert.ToString(row["colour"]) };
                    else
                        HJJOIGEHNPAJLAOOFAEJCKOJGBFGABNIFEKE[id] = new OAOPOFDAGAGIHFPHDPPKJFHILMJFMANOHMME { LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO = id, BIIHMDKKNBCGDAPJFBFGAOJHELIOFAEDJPNH = Convert.ToString(row["colour"]) };
                }

                dbClient.SetQuery("SELECT * FROM `groups`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group = new HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM(Convert.ToInt32(row["id"]), Convert.ToString(row["name"]), Convert.ToString(row["description"]), Convert.ToString(row["badge"]),
                        Convert.ToInt32(row["owner_id"]), Convert.ToInt32(row["room_id"]), Convert.ToInt32(row["colour1"]), Convert.ToInt32(row["colour2"]), Convert.ToInt32(row["admin_deco"]),
                        Convert.ToString(row["chat_enabled"]) == "1", Convert.ToString(row["forum_enabled"]) == "1");
                    _groups[group.GetId()] = group;
                }

                dbClient.SetQuery("SELECT `group_id`, `user_id`, `rank` FROM `group_memberships`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    if (_groups.TryGetValue(Convert.ToInt32(row["group_id"]), out HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group))
                        group.Load(Convert.ToInt32(row["user_id"]), Convert.ToInt32(row["rank"]) == 1, false);
                }

                dbClient.SetQuery("SELECT `group_id`, `user_id` FROM `group_requests`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    if (_groups.TryGetValue(Convert.ToInt32(row["group_id"]), out HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group))
                        group.Load(Convert.ToInt32(row["user_id"]), false, true);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(int id, out HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group)
        {
            return _groups.TryGetValue(id, out group);
        }

        /// <summary>
        /// Every group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM> DNPEJHLKGCEADCDFAMKGGLCBAMEOAHLAGHMH()
        {
            return _groups.Values;
        }

        /// <summary>
        /// The groups the user is a member of. The flag is the one its caller passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM> MMNFDOCMOJNHEKGMMIBHFMMAJHNFOCPAIAAD(int userId, bool all)
        {
            return _groups.Values.Where(group => group.ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(userId)).ToList();
        }

        /// <summary>
        /// One part of a badge code: the base ("b") for the first part, a symbol ("s") after it,
        /// each with its id and colour in two digits and then its position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string LMPOOGGBALJNNNJLBGAEIMMDLLODOLOOPIEN(bool first, string id, string colour, string position)
        {
            return (first ? "b" : "s") + id.PadLeft(2, '0') + colour.PadLeft(2, '0') + position;
        }

        /// <summary>
        /// Makes a group owned by the user in its room (the owner its first member and admin),
        /// written to groups and group_memberships.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM Create(int ownerId, string name, string description, int roomId, string badge, int colour1, int colour2)
        {
            int id;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("INSERT INTO `groups` (`name`, `description`, `badge`, `owner_id`, `room_id`, `colour1`, `colour2`, `created`) VALUES (@name, @description, @badge, @owner, @room, @colour1, @colour2, @created)");
                dbClient.AddParameter("name", name);
                dbClient.AddParameter("description", description);
                dbClient.AddParameter("badge", badge);
                dbClient.AddParameter("owner", ownerId);
                dbClient.AddParameter("room", roomId);
                dbClient.AddParameter("colour1", colour1);
                dbClient.AddParameter("colour2", colour2);
                dbClient.AddParameter("created", (int)QuantumEnvironment.GetUnixTimestamp());
                dbClient.RunQuery();
                dbClient.SetQuery("SELECT LAST_INSERT_ID()");
                id = dbClient.GetInteger();
            }

            HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group = new HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM(id, name, description, badge, ownerId, roomId, colour1, colour2, 0, false, false);
            group.PAGDJMBNNDDAAGOOKJJAKMIPNOEKMAKPPMDH(ownerId);
            group.KIDGHFFMDFGNJLLJJCKONLBFDGAPOJKOHNEM(ownerId);
            _groups[id] = group;
            return group;
        }
    }

    /// <summary>
    /// A first badge colour a group may take (a group_colours row of kind 1): its id and hex value.
    /// </summary>
    public class HMGGIAAHOILLHDCIDCIDBBGECLOKFKLBDLDC
    {
        public int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
        public string BIIHMDKKNBCGDAPJFBFGAOJHELIOFAEDJPNH;
    }

    /// <summary>
    /// A second badge colour (kind 2).
    /// </summary>
    public sealed class OAOPOFDAGAGIHFPHDPPKJFHILMJFMANOHMME : HMGGIAAHOILLHDCIDCIDBBGECLOKFKLBDLDC
    {
    }

    /// <summary>
    /// A badge part's colour, as the badge editor lists it.
    /// </summary>
    public sealed class BJGKBCFFNOCCHFHLLPGOFLGKFGFLKFHHIOLK : HMGGIAAHOILLHDCIDCIDBBGECLOKFKLBDLDC
    {
    }

    /// <summary>
    /// A badge base as the badge editor lists it: its id and its two images.
    /// </summary>
    public class BKADAOFLIICLAHINDECNCFOCJPEJGEBPPPFL
    {
        public int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
        public string LMDDJJFNPOECILIJBAELJJELANNFAOOECEAI;
        public string HFJOKPBCOJLLGIJGLNAJJEPPACECEHJAHHFN;
    }

    /// <summary>
    /// A badge symbol, listed as a base is.
    /// </summary>
    public sealed class AOLLHOMCJNPKJEGCMFAJFOFBJALHLLMONOAF : BKADAOFLIICLAHINDECNCFOCJPEJGEBPPPFL
    {
    }

    /// <summary>
    /// A group's type. No file names its kinds.
    /// </summary>
    public enum NIEAHCGNPNPNOBBLIKLCBOMFNPNLOICFOOOA
    {
    }
}
