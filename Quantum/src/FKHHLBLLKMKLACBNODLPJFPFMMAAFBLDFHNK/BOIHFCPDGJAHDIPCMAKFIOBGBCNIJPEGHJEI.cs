using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// One avatar in a room (a user, a bot or a pet): where it stands and is heading, its statuses,
    /// effect, team and game state, and the bot or pet records it carries. The room user manager
    /// creates it with the user's id, the room id and the virtual id the room shows it under.
    /// </summary>
    public partial class BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI
    {
        // Ids: the user's id (0 for bots and pets), the room, the virtual id the room shows and the
        // manager's internal key.
        public int CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP;
        public int LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK;
        public int MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
        public int BKCENFLOBNFLCNHGOMKALJAMBICHPFOJCBGH;

        // Position, rotations and the next step the walk has set.
        public int NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK;
        public int JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ;
        public double LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM;
        public int NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC;
        public int EHEEKGAMJLBHDIJCBPAFGDCOEAMGGFHMMMHM;
        public int GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA;
        public int IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD;
        public int KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB;
        public int EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC;
        public double MMHFEPPLEJCNOFNMCCMPAMGPFNIKAFMLMGEH;
        public bool BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL;
        public List<Quantum.Pathfinding.GridPoint> DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK;
        public int CHCCOIOCKPGDNGNDBCIKJAFPBGOPOCNEODCN;
        public bool JNHOBFDIFBLAOCGDNDAHKELIKOPNMKGEKPCE;

        // Walk and room state flags.
        public bool FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK;
        public bool KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO;
        public bool BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN;
        public bool DFIJDIMDDCAIJKMCJPBICAAPJOCAFMENHLLN;
        public bool GKIDJFCAECEBFLNCHIIJIDLFKMMDABJCNMAO;
        public bool EPLDBFEGNJNNKDKMMCIGDDCLAOPDHKKLFLOD;
        public bool KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH;
        public bool PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH;
        public bool BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK;
        public bool IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM;
        public bool LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP;
        public bool MJBBIHNBMKHFONNBEHNBKFIPLFGMDKGAPBNE;
        public bool OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG;
        public bool JACEHNDKLIJMADCMGOMNLPMLPLIGCBLEDLDH;
        public bool IOLPIFHFIOMGNKBDAOJGAHIHGCMIDLOHABIL;
        public bool BOEGKCNCELBKEKBLHHNGOECMFLLGBCOBKNLG;
        public bool JMCCEICBLOEEHCLPNKELELFBPDLGDPNGGNKC;
        public Dictionary<string, string> CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH;
        public int MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP;

        // Effect and the kind of effect the tile under the user forces.
        public int MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM;
        public FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP;

        // Bot, pet and behaviour; the avatar it rides or carries; how a bot is spawned.
        public IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.DGNPFEAGAGBJILIGAJBCBIBPOJBMLGNNGIHM IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF;
        public IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI;
        public IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF;
        public int CMMJBPGONLKEJNMLDGDCIDEAPJHEIICJDFPA;
        public int GBEGOEHDIAKGFHDJNNCPHKFGGBKDEOFMIGMD;

        // Games: team, freeze state, and the counters and items game code keeps on the user.
        public EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL;
        public CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC.FreezePlayerState OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB;
        public int NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI;
        public int INOPKGBIEMFKKAMIJNLGPGMGOLMBPNLEPJFN;
        public int PAADDFBBFGONPJBFGBEBJMNEODHPLDCLCCDD;
        public int HPONEIIGIDOOCKMJEDPFIOJJCDHAIKBJPEOG;
        public int PBHPBKKKKFHHAPDLPEKMOIFAGEDFBMGBLLBF;
        public int IAPBPIGMOHEMDKEJDOPMGOCCAHMPIECBJPNJ;
        public int MDLPHAIGLMPKKOJCEGCPGHPDBANDHOOFLBDF;
        public int ELAILNGMMNIDKCKFEALKPGMCLNDGJAIENHLO;
        public int LBMBGNMKNMBJKEKOODDIHDFLGDPPJHPAAEHI;
        public int HBEBDOBLIDOACLLHCIGLIOMAOKJOGPCCLGIO;
        public List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> JDGFEBDFEPDHPPOOMHFJNNOMOCHLFIGGKFAK;
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF DAHACCAJBFMPGIOBIJOOOPNFBCGMAIBOHKPA;
        public HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.AEJPAOIFACHOACFGFILOALONJIEMHLCOKKCE MLNLIFFHGOBJPEPKBIPALLOFMFMGIJOFPACD;

        // Chat: colour, last line, look kept while changed, and what runs when a walk ends.
        public int OIAHOKEGPGAHDLHGKMBEHDKEJCDGBFGJKKKA;
        public string GLELCBADLDINBILAFEHNFLHCIDFJDPGNKDHD;
        public string CAGGKCBMMKBJCOGKCHMHNDONLKLKLANKMCIH;
        public Action GBEOOMPEGLCOGJFPCMKLBEELNNDAIJDANCEF;

        private readonly LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        private int _floodCount;
        private DateTime _lastChat;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI(int habboId, int roomId, int virtualId, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP = habboId;
            LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK = roomId;
            MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ = virtualId;
            _room = room;
            CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH = new Dictionary<string, string>();
            DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK = new List<Quantum.Pathfinding.GridPoint>();
            JDGFEBDFEPDHPPOOMHFJNNOMOCHLFIGGKFAK = new List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = -1;
            IAPBPIGMOHEMDKEJDOPMGOCCAHMPIECBJPNJ = -1;
            JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP = FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.None;
            // The avatar may walk (the walk request's check) until an item or a game holds it.
            BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = true;
        }

        /// <summary>The client of the user this avatar stands for; null for bots and pets.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN GetClient()
        {
            if (FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
            {
                return null;
            }
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP);
        }

        /// <summary>The client release the avatar's user speaks (the room encodes a packet once per release); null without a client.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB NFKLCGHHPNHBAPNCDNPLDJGHBFHHJOJPJEJL()
        {
            return GetClient()?.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB;
        }

        /// <summary>
        /// The keys the room orders its sends by, so that the users of one client release follow
        /// each other: the release's number (-1 without a client), then the avatar's own order.
        /// </summary>
        public (int IHPAEPAJLDEGHKOBIJKDIAGMGJPJCBCEIAI, int PAFPNABOKAIJOKIDDKAHHLDMPBCKAOIALFD) APKJCELHOIHPJPGIFNBDCPFMDJIHLMAKHLDF => (NFKLCGHHPNHBAPNCDNPLDJGHBFHHJOJPJEJL()?.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO ?? -1, BJHACJJHLJPDOPABBLCOHNFBCBLKEAAKICFC());

        /// <summary>The avatar's order among the room's sends of one release: its virtual id.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BJHACJJHLJPDOPABBLCOHNFBCBLKEAAKICFC()
        {
            return MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
        }

        /// <summary>A bot or a pet: anything deployed with a bot record.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK()
        {
            return IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PIEEOGOMMJGJPICGKFHIJCBBCIEDLBILNGFD()
        {
            return LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI != null;
        }

        /// <summary>A user sitting on a horse: linked to another avatar while not a pet itself.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH()
        {
            return CMMJBPGONLKEJNMLDGDCIDEAPJHEIICJDFPA > 0 && !PIEEOGOMMJGJPICGKFHIJCBBCIEDLBILNGFD();
        }

        /// <summary>The name the room shows: the user's, or the bot's or pet's record.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE()
        {
            if (FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
            {
                return IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH;
            }
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = GetClient();
            return client?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()?.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()
        {
            return new Point(NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
        }

        /// <summary>The key of the avatar's tile (x in the high half, y in the low half) mixed with a salt.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GAKBPDKMHEMMIONKAIKGGNPBDIILIFDMLBJE(uint salt)
        {
            return ((uint)NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK << 16 | (uint)JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ & 0xFFFF) ^ salt;
        }

        /// <summary>The tile the avatar faces, one step along its body rotation.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point NFNFCEDPGJMBJFLBGCBALLFMANFFFEKENKJE()
        {
            Point front = AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            switch (NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC)
            {
                case 0: front.Y--; break;
                case 1: front.X++; front.Y--; break;
                case 2: front.X++; break;
                case 3: front.X++; front.Y++; break;
                case 4: front.Y++; break;
                case 5: front.X--; front.Y++; break;
                case 6: front.X--; break;
                case 7: front.X--; front.Y--; break;
            }
            return front;
        }

        /// <summary>The same tile under the name the furni click web event asks for it by (as an item's).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME()
        {
            return NFNFCEDPGJMBJFLBGCBALLFMANFFFEKENKJE();
        }

        /// <summary>Places the avatar at once, clearing the pending step.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(int x, int y, double z)
        {
            NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK = x;
            JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ = y;
            LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM = z;
            KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB = x;
            EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC = y;
            MMHFEPPLEJCNOFNMCCMPAMGPFNIKAFMLMGEH = z;
            BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL = false;
        }

        /// <summary>Turns the body (unless only the head turns) and the head.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(int rotation, bool headOnly, bool update)
        {
            rotation %= 8;
            if (!headOnly)
            {
                NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC = rotation;
            }
            EHEEKGAMJLBHDIJCBPAFGDCOEAMGGFHMMMHM = rotation;
            if (update)
            {
                KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
            }
        }

        /// <summary>Sends the avatar walking to a tile; the room user manager steps it there.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(int x, int y)
        {
            MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP = 0;
            GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA = x;
            IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD = y;
            DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Clear();
            CHCCOIOCKPGDNGNDBCIKJAFPBGOPOCNEODCN = 0;
            FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK = true;
            KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO = true;
        }

        /// <summary>
        /// Sends the avatar walking to a tile; with overrideChecks set its steps may cross any tile
        /// on the map (the walk checks read the flag), as an item that moves a user on does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(int x, int y, bool overrideChecks)
        {
            BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN = overrideChecks;
            FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(Point target)
        {
            FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(target.X, target.Y);
        }

        /// <summary>Walks to the tile in front of an item.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BAMMHJHMIHDJJIABHBDGKFHILFLJFFGIDBFD(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(item.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME());
        }

        /// <summary>Walks next to another avatar.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NCFMCADGECNAOLMKLFOGGCNNDCPPNCELAMKH(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI target)
        {
            FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(target.NFNFCEDPGJMBJFLBGCBALLFMANFFFEKENKJE());
        }

        /// <summary>Stops a walk where the avatar stands.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN()
        {
            GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA = NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK;
            IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD = JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ;
            DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Clear();
            CHCCOIOCKPGDNGNDBCIKJAFPBGOPOCNEODCN = 0;
            BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL = false;
            FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK = false;
            CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Remove("mv");
            KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
        }

        /// <summary>Drops a pending walk without telling the room (the avatar is leaving).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CDJKEHDOGIFLKOBJIPHKFBEIJIDCOKMGMJCO()
        {
            GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA = NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK;
            IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD = JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ;
            DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Clear();
            CHCCOIOCKPGDNGNDBCIKJAFPBGOPOCNEODCN = 0;
            BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL = false;
            FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK = false;
        }

        /// <summary>Releases an avatar an item (a teleport, a linked tile) held on its way.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON()
        {
            BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN = false;
            KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CNIIBLABNCGAODECBKCIGKEDGCPMPNNHGJPI(string key, string value)
        {
            CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH[key] = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB(string key)
        {
            return CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Remove(key);
        }

        /// <summary>Wakes the avatar: the idle time starts over and a sleeping avatar is shown awake.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG()
        {
            MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP = 0;
            if (LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP)
            {
                LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP = false;
                _room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.FLCINODBLGBHNILINOODLCFMBGPDMIPNPOLO(this, false), false);
            }
        }

        /// <summary>The effect the avatar shows: a user's from its effects, a bot's from the room.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC()
        {
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = GetClient();
            if (client == null || client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return _botEffect;
            }
            return client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
        }

        private int _botEffect;

        /// <summary>Puts an effect on the avatar: through the user's effects, or straight to the room for a bot.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(int effectId)
        {
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = GetClient();
            if (client == null || client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                _botEffect = effectId;
                _room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.PKAKHOKADIPKIKKOPAAKFCPPAMMICLMACDKI(MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, effectId), false);
                return;
            }
            client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(effectId);
        }

        /// <summary>Hands the avatar an item to carry (its carried item, which the hand item handlers read), shown to the room.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CKCNIPAJLFHKOOIILMPJINBPMNCJDICDMLFG(int itemId)
        {
            NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI = itemId;
            _room.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB(MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, itemId), false);
        }

        /// <summary>A bot or pet speaks or shouts to the room.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(string message, bool shout, int colour)
        {
            if (shout)
            {
                _room.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.BGNKCHDLIHCMABKAGNHOKAJIALDKLJAOBFHM(MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, message, 0, colour), false);
            }
            else
            {
                _room.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, message, 0, colour), false);
            }
        }

        /// <summary>
        /// A user speaks or shouts: the room hears it, the last line is kept and every bot in the
        /// room is told; a line that sets off one of the room's "user says" triggers (kind 2, with
        /// the user and the line) reaches only the speaker, whom the trigger whispers it back to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LJHNHACIPIMBBLADPDMDCCJCBCGNNEMILNLP(int colour, string message, bool shout)
        {
            if (GetClient() != null && _room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.Triggers, GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), message))
            {
                return;
            }
            JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(message, shout, colour);
            GLELCBADLDINBILAFEHNFLHCIDFJDPGNKDHD = message;
            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI bot in _room.GetRoomUserManager().KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.Values)
            {
                if (bot == null || bot.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF == null)
                {
                    continue;
                }
                if (shout)
                {
                    bot.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF.CDECJDIKOBLOPCPNBIGECJCGKABNDJBCEILA(this, message);
                }
                else
                {
                    bot.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF.AJHFPIGFGIECOAAOBLGPLILMNNBOGJPCDBNL(this, message);
                }
            }
        }

        /// <summary>
        /// Counts a line against the flood limit: more than eight lines with under two seconds
        /// between them mutes the user for thirty seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NIHBAEPAOMHGOAFNLODOGLOFFNDLAJPHIHIP(out int muteSeconds)
        {
            muteSeconds = 0;
            DateTime now = DateTime.Now;
            _floodCount = (now - _lastChat).TotalSeconds < 2 ? _floodCount + 1 : 0;
            _lastChat = now;
            if (_floodCount <= 8)
            {
                return false;
            }
            _floodCount = 0;
            muteSeconds = 30;
            return true;
        }

        /// <summary>The item under the avatar in the given room (the highest on its tile, as the
        /// status update takes it), or null.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FCKIJGHGGGKNHPMCOEOFBMNJFNGIOPGKJKKK(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            return room.GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN())
                .OrderByDescending(item => item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF()).FirstOrDefault();
        }

        /// <summary>Whether the avatar's client may see room-owner controls.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LODHOCLCFNBJOKGNOEFFAGLCDMNNHIMAKECM()
        {
            return GetClient() != null;
        }

        /// <summary>Drops the avatar's walk, statuses and carried items when it leaves.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN()
        {
            DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Clear();
            CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Clear();
            JDGFEBDFEPDHPPOOMHFJNNOMOCHLFIGGKFAK.Clear();
            GBEOOMPEGLCOGJFPCMKLBEELNNDAIJDANCEF = null;
            NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF = null;
        }
    }
}
