using System.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// The room manager's state: the loaded rooms, the room data read so far (rooms table) and the
    /// room models (room_models table), read on first use and kept.
    /// </summary>
    public sealed partial class IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM
    {
        /// <summary>
        /// How often, in milliseconds, a room's cycle looks at its timers.
        /// </summary>
        public static readonly int ODNABAAEDLKHCGKADKNGGHEDHKBBICANLHKK = 50;

        /// <summary>
        /// How often, in milliseconds, a room ticks its games and rollers.
        /// </summary>
        public static readonly int GGHMEHJLFPCNJHANALPBIFIDFJGPNPBKJOKL = 500;

        private readonly ConcurrentDictionary<int, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP> KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP;
        private readonly ConcurrentDictionary<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE;
        private readonly ConcurrentDictionary<string, DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI> models;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM()
        {
            KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP = new ConcurrentDictionary<int, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP>();
            FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE = new ConcurrentDictionary<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>();
            models = new ConcurrentDictionary<string, DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI>();
        }

        /// <summary>
        /// The loaded room with the given id; false, with null, when it isn't loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(int roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            return KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.TryGetValue(roomId, out room);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICollection<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP> BKKJEDCEHPKIKJPJGGDJIEDMLAFNDEILFEPM()
        {
            return KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.Values;
        }

        /// <summary>
        /// The loaded room with the given id, or, with load set, the room loaded now from its data
        /// (with its items and its cycle started); null for an id the rooms table doesn't hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(int roomId, bool load)
        {
            if (KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.TryGetValue(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room) || !load)
            {
                return room;
            }

            BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI data = JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(roomId);
            if (data == null)
            {
                return null;
            }

            room = new LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP(data);
            // Two threads loading the same room keep the first one stored.
            if (!KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.TryAdd(roomId, room))
            {
                return KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP[roomId];
            }

            room.CEEJCBLGPBDFANPLPNPPMBFNCEBNIEDJFCPF();
            return room;
        }

        /// <summary>
        /// The data of the given room, read from the rooms table on first use; null for an id the
        /// table doesn't hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(int roomId)
        {
            if (FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE.TryGetValue(roomId, out BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI data))
            {
                return data;
            }

            DataRow row;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT r.*, IFNULL(u.username, '') AS owner_name, p.timestamp_start AS promotion_start, p.timestamp_expire AS promotion_expire, p.description AS promotion_description FROM `rooms` r LEFT JOIN `users` u ON u.id = r.owner_id LEFT JOIN `room_promotions` p ON p.room_id = r.id WHERE r.id = @id LIMIT 1");
                dbClient.AddParameter("id", roomId);
                row = dbClient.GetRow();
            }

            if (row == null)
            {
                return null;
            }

            return FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE.GetOrAdd(roomId, new BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI(row));
        }

        /// <summary>
        /// The room model of the given name, read from the room_models table on first use; null for a
        /// name the table doesn't hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI MKGKNBBGMCAHPKPAPLAACJDFAOKAHNPAFPGL(string name)
        {
            if (models.TryGetValue(name, out DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI model))
            {
                return model;
            }

            DataRow row;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `room_models` WHERE `id` = @id LIMIT 1");
                dbClient.AddParameter("id", name);
                row = dbClient.GetRow();
            }

            if (row == null)
            {
                return null;
            }

            return models.GetOrAdd(name, new DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI(Convert.ToInt32(row["door_x"]), Convert.ToInt32(row["door_y"]), Convert.ToDouble(row["door_z"]), Convert.ToInt32(row["door_dir"]), Convert.ToString(row["heightmap"]), Convert.ToString(row["club_only"]) == "1"));
        }

        /// <summary>
        /// Unloads a loaded room (on the caller's connection when one is given); with removeData
        /// set its data is read again from the table the next time it is asked for. sendClose
        /// asks for the users still inside to be sent out; the room's users are let go with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, bool sendClose, bool removeData, BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient)
        {
            if (room == null || !KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.TryRemove(room.RoomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _))
            {
                return;
            }

            room.Unload(dbClient);
            JFBMCOECBDGLDBHAGIJKKGHBAOLFICNFLLLM(room.RoomId, 0);
            if (removeData)
            {
                FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE.TryRemove(room.RoomId, out BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI _);
            }
        }

        /// <summary>
        /// A loaded room's data changed (its settings, its group): the data kept for it is now the
        /// room's own, so lists show the change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DNAFGHMNMBFMGMABEPHFFCKGKACHPPABFOFG(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            if (room == null)
            {
                return;
            }

            FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE[room.RoomId] = room;
        }

        /// <summary>
        /// The periodic clean-up: the data kept of rooms no longer loaded is dropped, to be read
        /// again from the table when next asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MHPHGPPMKAELJNIPHIBBPCMHJBGJKMKODJCD()
        {
            foreach (int roomId in FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE.Keys)
            {
                if (!KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.ContainsKey(roomId))
                {
                    FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE.TryRemove(roomId, out BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI _);
                }
            }
        }

        /// <summary>
        /// Sets how many users the room data of a room read so far shows in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JFBMCOECBDGLDBHAGIJKKGHBAOLFICNFLLLM(int roomId, int usersNow)
        {
            if (FJENLLGIEJDKBKAEBJNCAGOFNLONKNAHLEFE.TryGetValue(roomId, out BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI data))
            {
                data.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC = usersNow;
            }
        }

        /// <summary>
        /// Unloads the loaded rooms nobody is in, as the periodic clean-up (its only caller) asks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IHKGIFPHDNFKELFHBKIJDMGDGNJOKABEGLPA()
        {
            foreach (LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room in KNFJDGHFNHLKOOBHBJBIIAGMAAJFDLLCDOIP.Values.ToList())
            {
                if (room.GetRoomUserManager().HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE == 0)
                    LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, true, false, null);
            }
        }

        /// <summary>
        /// Keeps the room data of one category.
        /// </summary>
        private sealed class CIDDICBHPFNJGAFMBFHOIPECDPAGGMPIFILO
        {
            public int MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CIDDICBHPFNJGAFMBFHOIPECDPAGGMPIFILO()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool GKFHDHPJEGELCINJENGCPLMLMLGBEMGKKMEH(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                return e.Value.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO == MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;
            }
        }

        /// <summary>
        /// Keeps the loaded rooms of one category.
        /// </summary>
        private sealed class EOHEKHIFLPKFEGCIBJGBHFBKGDFPDKFOPIPL
        {
            public int MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EOHEKHIFLPKFEGCIBJGBHFBKGDFPDKFOPIPL()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool PPHCKJAJPCHBCKFFJJKBBCHECELCGJOEFLAB(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                return e.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO == MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;
            }
        }

        /// <summary>
        /// Keeps the room data of one category, as a plain list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }

        /// <summary>
        /// The group rooms list's filter and selection: a group whose room the rooms table holds,
        /// and that room's data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool PBNOCIAILBOMOMFGMGBECCIDNNKGCLKGIOGL(MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group)
        {
            return JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(group.RoomId) != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI HCOCOBPDPMFDCHKJNPFPLAKNBGGJJGEBOMAN(MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group)
        {
            return JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(group.RoomId);
        }

        /// <summary>
        /// The game, and its module 11 (the featured room) the featured check reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bes()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bee(object e)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game)e).GetModule11();
        }

        private sealed partial class CHGAGNAHHEPEHDBHOOLFFDHAMBMEKPJKKBPE
        {
            public int GADGGPCCAFKGCJJBCMCKLEJJFPFONFLOPNHM;

            /// <summary>
            /// A promoted room of the category asked for: the same test as the other promotion
            /// lists (a promotion that has not ended, the room not hidden), and its category.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IBOFHCFELPFEEGOAAJIAPCOGNCENNFDMNCCA(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                return e.Value.FIEIBBMBLMPEMMOPKPKDAKHCICMAGMPGBGPO() &&
                       !e.Value.KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB().CJOAHHEMKLLAEGIMJFHDLFOGEOGDHKBICOEL() &&
                       e.Value.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() != (PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF)3 &&
                       e.Value.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO == GADGGPCCAFKGCJJBCMCKLEJJFPFONFLOPNHM;
            }
        }

        private sealed class BBAEMGJMIFOPBGFBBNNDEMMIJNCMMNGKPLDO
        {
            public int MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BBAEMGJMIFOPBGFBBNNDEMMIJNCMMNGKPLDO()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool CMKLGHIIJBNMJGDBHODCGLFDMICJPJLBCGCG(BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI e)
            {
                return e.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO == MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;
            }
        }

        /// <summary>
        /// The category listing's filter (NLANDDLB…): a loaded room of the category asked for; with
        /// the flag set, only one with users in it, as the random room's filter (BEPPJDOP…) reads
        /// its flag.
        /// </summary>
        private sealed class JGAPAKGEPBMFBHMLENFJILMAGJDKHDKBIIDM
        {
            public int DHGHNIMHEIJJNHAKGFJLFMODPCHMPNBCAOEI;
            public bool IHJIFCCJKLICJCIAKIGDCLKBPKLFGEHIAAFA;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public JGAPAKGEPBMFBHMLENFJILMAGJDKHDKBIIDM()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool EMIHLNKBDAOHDNMGNJKNLFJHIKGLJCHBLFEA(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                return e.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO == DHGHNIMHEIJJNHAKGFJLFMODPCHMPNBCAOEI &&
                       (!IHJIFCCJKLICJCIAKIGDCLKBPKLFGEHIAAFA || e.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC > 0);
            }
        }

        /// <summary>
        /// The competition rooms listing's filter (APPOKKNG…): a room some user entered in the
        /// competition.
        /// </summary>
        private sealed class BFKHINAJAOCELCAGKKPCHFCGBFPHEAHPLJDD
        {
            public CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO CLOPHLNALEKPIDKDECJKOMNBEADJMFILGICK;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BFKHINAJAOCELCAGKKPCHFCGBFPHEAHPLJDD()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MICHKFCHBCIDEPPLDGFNPJIFAKBOJPPPHMBB(BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI e)
            {
                return CLOPHLNALEKPIDKDECJKOMNBEADJMFILGICK.JLDHAGKJJFDKPLFCEKHIDPOHHLBFMJLKILOA(e.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            }
        }

        /// <summary>
        /// The random listing's filter (JMJAEDEO…): a loaded room the manager's feature check
        /// (OBMMCMIM…) takes at the bound worked out for the listing.
        /// </summary>
        private sealed class PDHILIAGDMLJNHCIHACAJLGJLHPGDEABBJHG
        {
            public IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC;
            public int IDHBCAONKKBHPCMFOJHMEBCFCALMMJFLMMDG;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PDHILIAGDMLJNHCIHACAJLGJLHPGDEABBJHG()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool BHDDJOPLCPGDOONBFAGGPKPDCMIPBLCIEDHM(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                return GFBGDLOHGKCPACPDOAGLHJKIEKAKCIMBKEAC.OBMMCMIMLCLLMGCIIJCKHIIEKPNBNJKLMOBF(e, IDHBCAONKKBHPCMFOJHMEBCFCALMMJFLMMDG);
            }
        }

        private sealed partial class JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
        {
            /// <summary>
            /// The category listing's sort keys (KAPOPECK…, NOPEEIBK…, AOEGMHNH…): a room's state
            /// (open first) as an int, whether it is promoted, and when its row was read. The
            /// random listing's bound (GMIABMNH…): a room's users, as the feature check counts them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF bfh(object e)
            {
                return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF value)
            {
                return (int)value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool bfi(object e)
            {
                return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).FIEIBBMBLMPEMMOPKPKDAKHCICMAGMPGBGPO();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DateTime bfj(object e)
            {
                return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).IINCGALDNNCNJKJHFGAPLAKKGGBKFEONICFJ();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object bfk(object e)
            {
                return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).GetRoomUserManager();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int bfl(object e)
            {
                return ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)e).HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE;
            }

            /// <summary>
            /// The setup call the other closure classes make in their constructors.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            /// <summary>
            /// The rooms whose tags count as popular: those not hidden (state 3).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool FCFFGDAOHEOPNDKFOKLLJIKMBGDFKDIAHDKA(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                return e.Value.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() != (PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF)3;
            }

            /// <summary>
            /// A room's users now.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int APPDJKPHPHNHKNDHDHCJIGJGGLOMECEHECJD(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                return e.Value.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
            }

            /// <summary>
            /// A room's score.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int MAOGJHIHHMCJCDGEADMMJJNHHCBAIPKGBBMG(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                return e.Value.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC;
            }

            /// <summary>
            /// A room's tags.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<string> GFLDDMGPDCHMCOJIDLLANJJDMACPBIKECAPF(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                return e.Value.IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK;
            }

            /// <summary>
            /// Orders tag counts by how many rooms carry the tag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int DPGCLACLJJEEAEJMNNJCALCGNNDLENDOLHGM(KeyValuePair<string, int> first, KeyValuePair<string, int> second)
            {
                return first.Value.CompareTo(second.Value);
            }

            /// <summary>
            /// A new random key on every call, so sorting by it shuffles the rooms.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Guid GNDLACLCDABDHGDHDLKLBAACOCCEHJNDCGJN(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                return Guid.NewGuid();
            }
        }
    }
}
