using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Utilities;

namespace DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK
{
    /// <summary>
    /// The headers of outgoing packets (ServerPacketHeader). Composers name the member they send
    /// under; the value is the header written on the wire.
    /// </summary>
    public enum DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN
    {
        // The headers the packet layer's composers name. Composer10 and Composer260 carry their
        // number in their name; no number ships for the others, so they take their own from 1001
        // up, clear of every number the code casts to a header.
        Composer10 = 10,
        Composer260 = 260,
        AchievementsComposer = 1001,
        BCCBDBNOMHEOKCKOJFGPDCKJDDENPDFAMIJA = 1002,
        BCCLCJMGMIALBLHGLEBIDMLNCCHEIIGFKHBH = 1003,
        BCELMLLPJGPBIDFPMJLINBJLDMIKKLFHJFCJ = 1004,
        BJBFELODAEFMGPDNJMKAMHDPNGDOKFMPNKPD = 1005,
        BODNJMKAMPLIBKDFHKPDHFIKKPDFFOIHLLAB = 1006,
        BOPOIEAPGPANHDKFFECABYPNFOIFBBLKKPNA = 1007,
        CDFKCKBEJBOBHGKJGAOANMDNDPKAECPLHFOI = 1008,
        CampaignCalendarData = 1009,
        CloseConnectionComposer = 1010,
        FDKHDPKKLLBNOOGGNNDOHPFHLLLAGBJAOFIB = 1011,
        GroupMembersComposer = 1012,
        JOHDIMDEOGDFKKDBBIGEEFMNGPFFBJIBIKEB = 1013,
        LGPNOICBCNMFFDJODIBGKNBAJLFLABLINDDD = 1014,
        LHHPDLNDDIFFMOIKJBIKCMPKOOEOIJEGJCIJ = 1015,
        MIONPKPJPHAFCEFNMDEMPHBCHFCKPBKCLGFE = 1016,
        NFNMONKLHNHLJECDBOLMDDMFADGAJPLLIPLO = 1017,
        ODKCPJMNNPCGONIBHAIKKOFCBBBPHNGCLEDL = 1018,
        OLIHDIEGJAHEDHBJHOHKGIBIMPOBAPBMEPOH = 1019,
        ONNFCKOHMIIOINPLPDHCOKHPJDFFNFIKOKAA = 1020,
        UserBadges = 1021,
        UsersMessageComposer = 1022,
        // The headers the composers under Quantum/ name (P5), the same way from 2001 up.
        ActionAcknowledgedMessageComposer = 2001,
        BundleListMessageComposer = 2002,
        CLIOMBKPIBIBNABCGFFCKDODKNAKFODMBLJD = 2003,
        DHCNBAMPCHAMGECEKLJLOBHCGGIPFAFLEFBOE = 2004,
        DNCIFCBDLNFCLBNJEBKIIINALCLODEIHECEL = 2005,
        DataCenterConnectionInfoMessageComposer = 2006,
        ForumAccessStatus = 2007,
        ForumThreads = 2008,
        FurniListMessageComposer = 2009,
        FurniListUpdateMessageComposer = 2010,
        GameLeaderboardMessageComposer = 2011,
        GameUserLeaderboardMessageComposer = 2012,
        GroupList = 2013,
        HBJPGFBFJCIILCDJGHNMJLCOMIONGBNOFCMP = 2014,
        HabboClubCitizenshipStatusMessageComposer = 2015,
        MHHHOJMNEOBNLICNFKFJFOIIECFNDGPADPKA = 2016,
        MessengerRequests = 2017,
        MessengerSearchResult = 2018,
        MessengerUpdate = 2019,
        NFJPGNKEAFNAODJCFFDEFCLBEKLKOEICAKLD = 2020,
        NavigatorSearchesMessageComposer = 2021,
        ODBGNIMLIBCEGHDMLBPIMGGEGDNNIOJHAHMOO = 2022,
        RequestCompletedMessageComposer = 2023,
        UserEffectActivatedMessageComposer = 2024,
        UserPerkAllowancesMessageComposer = 2025,
        UsersWithAchievementFigureMessageComposer = 2026,
        // The client manager's ping (P1), after them.
        PingComposer = 2027,
        // The room word quiz's headers (P2); each carries its number in its name.
        C1 = 1,
        C3 = 3,
        C57 = 57,
        // The unseen-items manager's push (P2), after the ping.
        UserValuesComposer = 2028,
        // The user's messenger's private message and friend activity notice (P2), after them.
        ConsoleMessageComposer = 2029,
        FriendNotificationComposer = 2030,
        // The room users' composers (P2: chat, shout, whisper, typing, sleep, effect, carry, action,
        // dance, and the client error the room user manager sends), after them.
        OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA = 2031,
        BGNKCHDLIHCMABKAGNHOKAJIALDKLJAOBFHM = 2032,
        LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH = 2033,
        CMGOBLHAPFBEMPPFIMJOBAHBMDAHGPIGPFEN = 2034,
        FLCINODBLGBHNILINOODLCFMBGPDMIPNPOLO = 2035,
        PKAKHOKADIPKIKKOPAAKFCPPAMMICLMACDKI = 2036,
        CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB = 2037,
        KKEDFMHGOOKAAKGHOHGFFOOLLIAACNDLFPNP = 2038,
        IFFKJIJDFGGKEAJPPKCJGNBIFDNDCCCANOEI = 2039,
        ILDIIMCDHCLFBIKKGKOLJIEFNKFEHJMODEKE = 2040,
        // The rollers' and the ball's slide packet (P2), after them.
        BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD = 2041,
        // The room user manager's entry and exit composers no file declared (P2), after them.
        EIFHCJEPDHCJLJHKKOCFBBLIPDIEHNEPDABO = 2042,
        LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE = 2043,
        NDHLMACNCDEOAEIPCBDPKJGEJBINJGDGNACB = 2044,
        MCBEPMAOPKJOMLJGDPHJJCHFHMGDHOPHGIFD = 2045,
        HLNDMBKCLNJCEIFNBIHKEDKEHJOABMFJIBAK = 2046,
        AMCHNKDBFPECCPGODKALGHCAODEEGIGPBAAO = 2047,
        // The item, room and user composers the block sends that carried no header (P3), after them:
        // floor item added, floor item updated, floor item removed, wall item removed, the
        // three-value notice, the room's user notice, the bubble alert, the pet inventory, the
        // titled alert, and the wall item update.
        KJGPHJMGBEOPOINPLJBEMOCGAIMCOOOFEGFC = 2048,
        PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF = 2049,
        CGJKLIAEADDOPIBFOAKFLBKNFKPDGCFCNGAG = 2050,
        NFCJKGMBGCFADKKNLNCLJHCENMHJMKFGDDED = 2051,
        CGCBKAJBBNCMBINDGDCKOLJKNJAHGOGAFMHH = 2052,
        LIBJFAIIIMNCDCEKEAMDEEKFJJCPJELBNLLN = 2053,
        FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO = 2054,
        JMOJGIMILLENEMBLCOOCIOMCHJMBICCMDDMN = 2055,
        ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM = 2056,
        CMGCMNACLMHJAICPFLFEINGDMGCKMNMACMDA = 2057,
        // The room forward the commands, the messenger and the home room send (P3/P4), after them.
        HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG = 2058,
        // The replies of the handlers the packet manager registers with the block (P3), after it.
        JLOOAOAPBOCLGKJCDEKEJLDJAOKANPIJFDLL = 2059,
        LIKAJKNOHJKLDIDOKHAGOMGCJNDCDDIDPOFE = 2060,
        LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ = 2061,
        IOFBGMKDKNEJLAHHLILMAAKHJNELOLJPOCEP = 2062,
        BCBCOJJOLIMMODBACOBBHOGEHKJHKGNEOEJB = 2063,
        IHCODKLADJGAIJFFFDKGMJGMJPLLHMGLJLFL = 2064,
        GMPDIPJGAGBIGAKKFGKCOJHEJNBNNDPFIMDC = 2065,
        PLMPFGEBPLFCGLLJFBAPOPJFGOKLNCNFNGJP = 2066,
        EJIOLBBBEMFAEBFMBGBAFEOCMPILENBJAEBP = 2067,
        FPDEOCIHKHBOJIFNIOOHBFDADDAFEPGKNDEB = 2068,
        JAKMPCHCKAMPNKCHCNHKHGPMKFELEKPGIDPJ = 2069,
        // The furni list add the mystery box, the seeds and the photo purchase send (P2/P3), after them.
        LOEKJONNECJKFMGGFDPEFKLAPMMJMHIBDAKI = 2070,
        // The machine id the login's unique-id event takes back (P5), after it.
        SetUniqueIdComposer = 2071,
        // The composers the user's pieces and their callers send that no file declared (P2): the
        // plain alert, the balance change and the client link; from 2101, clear of the composers
        // numbered after 2057.
        HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM = 2101,
        OCLAKJAPKEHPJNMMBLOJJODKAJBLPCGFAFPD = 2102,
        EHLGJMJBJCHBGLEJCKOHIPGDNKCOIJGDNAHL = 2103,
        // The composers the furni interactors, the mystery box and the jukebox send that no file
        // declared (P2): the jukebox's song now, its playlist and a user's discs, the mystery box
        // colours and its notice, the two-user lock's confirmation; from 2201, clear of the
        // composers numbered after 2057 and the user's from 2101.
        LKJDPJGMOHBANHCPPLPJDJAICAECOLGKHAPO = 2201,
        JKGEIBOEJIDNKJCMOOJGGNAJGLPIBDFECDNA = 2202,
        CMLHNKHMKCIDDKLGAFMOOBGHBMEBPOKOPFNG = 2203,
        HLGBOEPAIGLMHPICAEPDIGFEOPCMBHFHOILE = 2204,
        EFKBICAIIPKFLGFPIGLCNGKDDAILKADFBLOL = 2205,
        IJMMALLAPDIHAPBPFCNIOJOFFLIHGHDAHDIL = 2206,
        // The composers the room chat handler (EFLFFH…, P4's chat path) sends that no file
        // declared: the flood mute's seconds and the user's mute time left; from 2601 (P4's).
        JJPBEMHAFILPPJDJIAAJBEIKDJEJBBGGPBDO = 2601,
        MNDDDPFIONCELDKEBJOGKFAJGKNEDKKLIDDO = 2602,
        // The composers the plain chat commands send that no file declared (the room special
        // action, the open page command's link); from 2650, clear of P4's others.
        RoomSpecialActionComposer = 2650,
        OpenLinkComposer = 2651,
        // The handshake's key exchange replies (P3, written from their callers): the signed prime
        // and generator, and the server's signed public key; from 2900.
        PAJEFPFNKMFGGOONJOOGFKIENKDHBBLBIAIN = 2900,
        IMNBCCMGEAOCFODPJCDPEFPMKFPMHHANDMND = 2901,
        // The replies of the packet layer's first share (P3, folders A–F) that no file declared, each
        // written from its callers: the goal progress, a catalog page's opening, a campaign's time
        // left and its countdown, an activated effect, a television's video and its playlist, a
        // page of the inventory's furniture, a stack tool's height, a wired box's save, the room entry
        // data's opening and its door; from 2400.
        HBDDDFIAOOBDJNOGNOJOCPKCKMODGAIMHANP = 2400,
        GOJFHHCNCOFHDAPAJHBNLDECHFBODLOKOMNK = 2401,
        EIGDBKMBOCKEPLNCHKAPBMKICFECJNGDEECN = 2402,
        BDIKKIDCBDJHNECEGMGIDPMEPHEHPGMHBKJP = 2403,
        PBGKMOMGDBFBDFEBFPNBLGDGFDJPKLKOOBIP = 2404,
        MIDBDFNELCAEAAHANHDGLHLIEEAJGICIENGB = 2405,
        NLCMCNBFEOELOBLBKKPKFBMNPKKMIADLMGGB = 2406,
        PFGGNBBNEOILIHEPNFFNIHHACCDALOLDPFID = 2407,
        EMICDFJMACEKFCIBLPNLEBJIAFECIJPNCDOG = 2408,
        DMKAAOBHPLKDDFEOGJACKINPANCADDIDNDBD = 2409,
        HKGOEFOACEHDMMOPEOCIPKGIMAMKBGLKCGOO = 2410,
        EMHBEJCPNHOLAABDMBNOCPLHDECPJGHEKNHC = 2411,
        DEPFHHIICDPMPDEHMBIGDBKMINJKKIPHBJCB = 2412,
        FABDCDHPPFGEPNEPKMBMJEKPINPJPHLKCIJC = 2413,
        // The replies the Replies group's handlers send that no file declared, each written from its
        // callers: a quest for a user, the landing view's articles, a community goal's promotion,
        // a goal as a user asks for it, whether the user took part in it, a landing view request's
        // answer, the user's own data and perks, a pet's update, the messenger's opening, a new
        // inventory item's notice, a breeding's outcome; from 2420.
        IJPIGBIKMPGANIELMPEDBKNLONLOBEOAFIKD = 2420,
        NOGOJLJKOLMOPJCDGOKKKEAEEOAFILCBCFOG = 2421,
        LFCAMLLDPIPJIJDDCOKIBMHBBHFMKIIGOPDH = 2422,
        MGDHOCKEGBDBPABPDIHBDIKDMHMHGFDJGIPP = 2423,
        HMEMACNOBKBJMFGJDKFCPPEHHOIIJOOPBNFJ = 2424,
        IFKMPCHBLPGKPCJLEOIOOEOIFEOGKAHLIFPG = 2425,
        LFKOLDAGHCBHJLCPNBOIIKDFCEFAHGOGHKBO = 2426,
        MKJIJMMNFKILBCAOMHBLLCMOMCBHHDGCAFJI = 2427,
        KEAHFIKMJNIOFCAKFOMGOEFLGHIIMGOEMHHJ = 2428,
        FPACDAENIBKLNMEJHDPLIKOIEOMEKAJDCMDH = 2429,
        EAEDLDFMIJBCFEMIKFBEMNIOBKLJKDFMPADE = 2430,
        JOBFNLCEMCJBIHJBLBINJMOIKNCADLGKINIE = 2431,
        // The room mute toggle's reply (P6's plain events), under the number of its event, 4050.
        RoomMuteSettingsComposer = 4050,
        // The group purchase's reply (AJPCJG…, which the group purchase handler sends with no
        // values), from 2350.
        AJPCJGJHPIHPMOGIENBLKPLNPCMCEDIKBBIF = 2350,
        // The Commands group's plain chat commands' reply that no file declared (the usernew
        // command's new users), from 2530.
        NewUsersComposer = 2530,
        // The replies of the plain events of EventsTwo that no file declared, each written from its
        // caller: the bare reply to a request, a room's chat log, a room's information and a
        // ticket's chat log for staff, the jukebox songs asked about, a room slot's new text; from
        // 2570.
        ResponseComposer = 2570,
        ModeratorRoomChatlogComposer = 2571,
        ModeratorRoomInfoComposer = 2572,
        ModeratorTicketChatlogComposer = 2573,
        SetJukeboxSongMusicDataComposer = 2574,
        RoomSlotUpdateComposer = 2575,
    }

    /// <summary>
    /// One outgoing packet (ServerPacket): a header and the values written after it.
    /// </summary>
    public class NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH : BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK
    {
        private readonly List<byte> _body = new List<byte>();

        public DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN Header { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN header)
        {
            Header = header;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteInteger(int value)
        {
            _body.AddRange(HabboEncoding.EncodeInt32(value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteShort(int value)
        {
            _body.AddRange(HabboEncoding.EncodeInt16((short)value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteBoolean(bool value)
        {
            _body.Add(value ? (byte)1 : (byte)0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteString(string value)
        {
            byte[] data = QuantumEnvironment.GetDefaultEncoding().GetBytes(value ?? string.Empty);
            WriteShort(data.Length);
            _body.AddRange(data);
        }

        /// <summary>
        /// The framed packet: a 4-byte length (header and body), the 2-byte header, the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetBytes()
        {
            var frame = new List<byte>(_body.Count + 6);
            frame.AddRange(HabboEncoding.EncodeInt32(_body.Count + 2));
            frame.AddRange(HabboEncoding.EncodeInt16((short)Header));
            frame.AddRange(_body);
            return frame.ToArray();
        }

        /// <summary>
        /// The length of the framed packet in bytes (what GetBytes returns), so a room can size one
        /// buffer for a batch of packets.
        /// </summary>
        public int KNFAEHCCKCAHDNKCDNJGKNNGFIHEOALPEOFF => _body.Count + 6;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GOACHKEHAHNJCKKGFPECMGHAGAGFMBHDDBEL() => KNFAEHCCKCAHDNKCDNJGKNNGFIHEOALPEOFF;

        /// <summary>
        /// The framed packet for a session of the given release. Every release this server speaks
        /// takes the same frame and header numbers, so it is GetBytes for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] IPEAAMOLJLMKALGGKFDHKALIGFPIJPNAFIIJ(JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB release) => GetBytes();

        // One byte: the path packet's (DFJACA…'s BBKINH…) count and coordinates, beside its short heights.
        public void JLDELKBGLMBBIDOMKIJPGHAPDLFHLEPBGLDL(int value) => _body.Add((byte)value);
    }
}
