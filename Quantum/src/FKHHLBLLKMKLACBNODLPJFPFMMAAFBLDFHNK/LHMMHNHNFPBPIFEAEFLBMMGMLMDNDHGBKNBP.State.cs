using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Quantum;
using Quantum.Database.Interfaces;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// A loaded room's state: its map, items and users, built from its data when the room manager
    /// loads it, the handlers it creates on first use, and the small forwarding helpers its other
    /// pieces call.
    /// </summary>
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP : BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI
    {
        private readonly AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC CCLEJEJIBBHJHAOBIIBHDCGALKFJBODLJPPK;
        private readonly FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM PGGBHHIJIOOCFCDCEMCHCMANNELIJFKCHGEG;
        private readonly HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG;
        private readonly JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.RoomTraxManager FNKELGCICNJFAFBOBFBOIGPCGGKFGIONLAAJ;
        private readonly MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB.GHOFCOCKAAGNIIJCNPGGGNFLEBOFEJELDJNH GNHPHKNFAGFNBJPHMJMFPGELLNGIMPABMCKM;
        private NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG.ONOLNOONLDDOIOPGBJPNANCBPBOPAKIPHEFE MGJNNFJLHEFBHODPGANCNACCOHIPPOBNOGDI;
        private MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP AMOKKOOENGNCBKCMHKGOIBGMLCAHJJENDAMK;

        private JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH.BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ BLICAPPOKCIPJGEMHEOPENPGJCIIBILEFPBM;
        private CLIPMPIOGHGPPDHPACHINGHMGBGIONOFBILD.BLJMHJDBIMEONEPEBPKAGLCPHIGGCELOALAD LHOPMBGOINFDJDECNLKDNACMMBFJOCDBPEAA;
        private CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC.DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE CELACOIAILLJGBINLAOMPPDDMCMPOINMIEGB;
        private MIBBNLFDBEDNLNOLCAEJGDDAPFEAOBGKDPLF.LGMHBILCDCBGJJNLHNEFEJOHFFHBDGBKPMNC PFPFEPOBBKBBNBIKBMOFLOLCGGBBCIPGGLIH;
        private PNDNDCDPENCLDDDMAGJLELOCJDGFOMGHNNBG.LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK IAPCIABJKJMDPNKJPPLKFFPEOEGAHKKLKJCM;
        private INHGCBEDHDOEHNIODNOLNKDLONBGFAADNMJF AAPBABLPPHIKKCOGHOFGIKBAMNHCCDNFCHOO;
        private EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager KBPDAMEPMNFDBOIFIMMBBDFKJFPAOFBEEGEI;
        private EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager EKFENOCIAGLAOJBBCLHHHPLOGOMBJJPLDGCJ;

        /// <summary>
        /// The handler of the room's walk-to furniture, made by the first such item placed.
        /// </summary>
        public ECCFLJKKDGMEADKKAMOAJEPENFEDLNCFGEPN.FJBFLGFFMMMLNFKKNFPHHDKJPOKNKPKLOGLG FJBFLGFFMMMLNFKKNFPHHDKJPOKNKPKLOGLG;

        /// <summary>
        /// Group whispers, keyed by their owner's user id; the owner is the first member.
        /// </summary>
        private readonly Dictionary<int, List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>> HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ;

        /// <summary>
        /// The user ids playing in each of the room's games, keyed by game id.
        /// </summary>
        private readonly Dictionary<int, List<int>> JHHJDDCAMHMONODILADIFLOGMBINFJFJLDGF;

        private readonly List<AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI> MCEIEKPPOBKBOCCGFFFCNGBMKFCMDGOHIIMN;
        private List<string> IGIFCFBLLBLKJJCHFKFNLLEIPJOMPDBIBOHB;

        /// <summary>
        /// The ids of the users the owner gave rights in this room (room_rights).
        /// </summary>
        private readonly List<int> usersWithRights;
        private int KILKEKPLAHJNJNKFKFODNEOOHAHGEOKOJCBG;

        /// <summary>
        /// When a user last entered the room.
        /// </summary>
        private DateTime lastEntered;

        private Task FGIFLJDNIKFJOCFIMKOMIPIHEFPIALNPMALO;
        public Stopwatch JHNKLJPIKLNHFDFIMJGEBLPDIKEEHDDMIAJK;
        public Stopwatch FKPDGKIEPBAAGFPEKBJCHPMLELAIODDLCKOK;

        /// <summary>
        /// Milliseconds between two passes of the room's cycle.
        /// </summary>
        public int NLCNFOJLNMMIBJOHPEHIEGCEKKFGOFCFHIIL = 500;

        /// <summary>
        /// Ticks in a row the room has stood empty; at 120 it is unloaded.
        /// </summary>
        private int MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP;

        public int BFNDMOBLHDMKDEJMEHKMEIAAIACGKCNMNHHF;

        /// <summary>
        /// Set once the room is unloaded: nothing is sent any more and its cycle ends.
        /// </summary>
        public bool MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD;

        /// <summary>
        /// Set to end the room's cycle without unloading the room.
        /// </summary>
        public bool KKOPABNANFKLPJIMGHIIJJIMEDJKMJMHIAED;

        /// <summary>
        /// While set, the cycle runs the room; the timers' start and stop set and clear it.
        /// </summary>
        public bool BMLEGGACPFJEDEIIDIJKCDFEPFOIFIKKLMAM;

        /// <summary>
        /// While set, an empty room is kept loaded.
        /// </summary>
        public bool EHCFPOCPJGIDECPHIEIJENAONMHLALBFNMAN;

        /// <summary>
        /// While set, the users in the room are whispered each pass's timing.
        /// </summary>
        public bool EDPLCMCKEBEDICIMEFJFNCJMNCGHCNCJDKCC;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP(BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI data) : base(data)
        {
            HBJDABGLOPEHIFPPGEAJBHDGMHNBCMLHCPJJ = new Dictionary<int, List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>>();
            JHHJDDCAMHMONODILADIFLOGMBINFJFJLDGF = new Dictionary<int, List<int>>();
            MCEIEKPPOBKBOCCGFFFCNGBMKFCMDGOHIIMN = new List<AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI>();
            IGIFCFBLLBLKJJCHFKFNLLEIPJOMPDBIBOHB = new List<string>();
            usersWithRights = new List<int>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `user_id` FROM `room_rights` WHERE `room_id` = @room");
                dbClient.AddParameter("room", RoomId);
                foreach (DataRow row in dbClient.GetTable().Rows)
                {
                    usersWithRights.Add(Convert.ToInt32(row["user_id"]));
                }
            }

            // The map reads the model and the items, the item manager places items on the map, and
            // the user manager puts users on both, so they are built in this order.
            CCLEJEJIBBHJHAOBIIBHDCGALKFJBODLJPPK = new AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC(this);
            PGGBHHIJIOOCFCDCEMCHCMANNELIJFKCHGEG = new FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM(this);
            JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG = new HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN(this);
            FNKELGCICNJFAFBOBFBOIGPCGGKFGIONLAAJ = new JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP.RoomTraxManager(this);
            GNHPHKNFAGFNBJPHMJMFPGELLNGIMPABMCKM = new MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB.GHOFCOCKAAGNIIJCNPGGGNFLEBOFEJELDJNH(this);
            AMOKKOOENGNCBKCMHKGOIBGMLCAHJJENDAMK = new MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP(this);

            PGGBHHIJIOOCFCDCEMCHCMANNELIJFKCHGEG.LoadFurniture();
            CCLEJEJIBBHJHAOBIIBHDCGALKFJBODLJPPK.BIBLILBMCLLKMDEKBAFOGGKBIDDDDPGALAKK(true);
            // The wired boxes are built from the items, so only once they are loaded.
            AMOKKOOENGNCBKCMHKGOIBGMLCAHJJENDAMK.LoadBoxes();
            // The saved bots and pets stand on the map the items made.
            JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG.LoadBots();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object aze(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void baq(object user, int gameId)
        {
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).NMEAJODLCBKHDIJGELBKAMCJHHKBAOIGNANN(gameId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int azc(object user)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).GetId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object azj(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void aya(object session, BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK packet)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage(packet);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ayb(BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK packet, object clientData)
        {
            return ((DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)packet).IPEAAMOLJLMKALGGKFDHKALIGFPIJPNAFIIJ((JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB)clientData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ayc(Exception exception, string where)
        {
            AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.GAANBHLGICFIAGHEJHPIGDBAJENCPLNMLODK(exception, where);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object azk(object roomUser)
        {
            return ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)roomUser).NFKLCGHHPNHBAPNCDNPLDJGHBFHHJOJPJEJL();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void azl(object stopwatch)
        {
            ((Stopwatch)stopwatch).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void azm(object message)
        {
            AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void azn(object roomUsers)
        {
            ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)roomUsers).ENPDEGGAEJDKDLOGNMGMAKMEMMOEBAPKNMFG();
        }

        /// <summary>
        /// The room items' tick: the items queued for an update (an item's update request) run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void azo(object roomItems)
        {
            ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)roomItems).FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void azp(object handler)
        {
            ((MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB.GHOFCOCKAAGNIIJCNPGGGNFLEBOFEJELDJNH)handler).FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object azq(object parts)
        {
            return string.Concat((object[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object axq()
        {
            return Task.Factory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object axr()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bap(object roomUsers, int virtualId)
        {
            ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)roomUsers).LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(virtualId, out BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser);
            return roomUser;
        }

        /// <summary>
        /// A fault in the room's cycle: logged with the room's id; the cycle carries on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GEJDNIKEMMLCJOEBNJIPDAFFEDOMEDJEKABC(Exception exception)
        {
            ayc(exception, "Room cycle, room " + RoomId);
        }

        /// <summary>
        /// The users muted in this room, by user id, with the time their mute ends (the room mute
        /// handler adds them).
        /// </summary>
        public Dictionary<int, double> HHNFEIPAHNPKLNLGNAGLFJELKFNOIAFJNFLM = new Dictionary<int, double>();

        /// <summary>
        /// While set, the room is muted for everyone without rights in it (the room mute commands
        /// set and clear it).
        /// </summary>
        public bool RoomMuted;

        /// <summary>
        /// Who may mute a user in this room (handler 219): 0 the owner, 1 also those with rights;
        /// nothing in the code changes it, so it stays 0.
        /// </summary>
        public int LDAJGNNDANMJDPMIILCBGEDDJAHAIMGDIOFK;

        /// <summary>
        /// Whether the session's user may not chat in this room: a room mute of the user still
        /// running (one that has ended is dropped here), the user's own mute, or the room muted
        /// for a user without rights in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PPAKBDGCJEMOIKCCICLCCNGICKLNBNHCNFIJ(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            double mutedUntil;
            if (HHNFEIPAHNPKLNLGNAGLFJELKFNOIAFJNFLM.TryGetValue(user.GetId(), out mutedUntil))
            {
                if (mutedUntil > QuantumEnvironment.GetUnixTimestamp())
                {
                    return true;
                }
                HHNFEIPAHNPKLNLGNAGLFJELKFNOIAFJNFLM.Remove(user.GetId());
            }
            if (user.MDIBFEGDKHKICLFAFNIIPHBNJOCNEDDCEOLF() > 0d)
            {
                return true;
            }
            return RoomMuted && !NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, false, true);
        }

        /// <summary>
        /// Whether the session's user may act in this room: the owner always; with ownership not
        /// required, also a user the owner gave rights.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, bool requireOwnership = false, bool checkGroup = false)
        {
            if (session == null || session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return false;
            }

            int userId = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();
            if (userId == FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG)
            {
                return true;
            }

            return !requireOwnership && usersWithRights.Contains(userId);
        }

        /// <summary>
        /// Records when a user entered the room; the room user manager sets it on each entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DMPGNPOPKDIEFHGHKAPOEAPLEALBNLBONNMF(DateTime entered)
        {
            lastEntered = entered;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF()
        {
            return AMOKKOOENGNCBKCMHKGOIBGMLCAHJJENDAMK;
        }

        /// <summary>
        /// The object constructor's call, as the room's closure classes make it from theirs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        /// <summary>
        /// Unloads the room: its cycle ends, its items are put away, its users, games and trax are
        /// let go, and its row shows nobody in it. A caller's connection is used and left open;
        /// otherwise one is opened for the write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Unload(BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient)
        {
            if (MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
            {
                return;
            }

            MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD = true;
            if (JHNKLJPIKLNHFDFIMJGEBLPDIKEEHDDMIAJK != null)
            {
                StopTimers();
            }

            try
            {
                IQueryAdapter adapter = dbClient ?? QuantumEnvironment.GetDatabaseManager().GetQueryReactor();
                try
                {
                    adapter.SetQuery("UPDATE `rooms` SET `users_now` = 0 WHERE `id` = @room LIMIT 1");
                    adapter.AddParameter("room", RoomId);
                    adapter.RunQuery();
                }
                finally
                {
                    if (dbClient == null)
                    {
                        adapter.Dispose();
                    }
                }

                bad(JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG);
            }
            catch (Exception exception)
            {
                ayc(exception, "Room unload, room " + RoomId);
            }

            CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC = 0;
            if (AAPBABLPPHIKKCOGHOFGIKBAMNHCCDNFCHOO != null)
            {
                bah(AAPBABLPPHIKKCOGHOFGIKBAMNHCCDNFCHOO);
            }
            if (CELACOIAILLJGBINLAOMPPDDMCMPOINMIEGB != null)
            {
                bai(CELACOIAILLJGBINLAOMPPDDMCMPOINMIEGB);
            }
            if (LHOPMBGOINFDJDECNLKDNACMMBFJOCDBPEAA != null)
            {
                baj(LHOPMBGOINFDJDECNLKDNACMMBFJOCDBPEAA);
            }
            FNKELGCICNJFAFBOBFBOIGPCGGKFGIONLAAJ.Clear();
            PGGBHHIJIOOCFCDCEMCHCMANNELIJFKCHGEG.GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN();
            baf(usersWithRights);
            bal(MCEIEKPPOBKBOCCGFFFCNGBMKFCMDGOHIIMN);
        }

        /// <summary>
        /// Hands an entering session the room as it stands: the users in it, where they are, and
        /// the floor items with their owners.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ENGCCLHDCKKLPKFKAJDGBHALKHMIIKKGCPCH(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session)
        {
            ICollection<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> users = JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG.BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE();
            session.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.MLGMOGDAIIFEOJNEMGFAJLOJGECEACIEIAOJ(users));
            session.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.EGGCLOKGKAMAJFGPHAMHCGPGOGILJFDIJOHJ(users));
            session.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.DOBIGKPPGOMDDGLAHNFABFCHMNPNMNPCELPH(PGGBHHIJIOOCFCDCEMCHCMANNELIJFKCHGEG.JOOHPOBEIPNEBLJPKCNEMCGIIFPBEGJKHJOJ(), this));
        }
    }
}
