/*
 * Holds the fields of a partial class, with no methods or constructors in this part. All parts of
 * a partial class compile into one type, so members declared in other parts read and write these
 * private fields directly. The fields mix integer counters, boolean flags, strings, doubles,
 * timestamps, ID lists, dictionaries and references to component objects. Nothing here assigns any
 * of them, so until other code does, numeric fields are zero, booleans false and DateTime fields
 * DateTime.MinValue, while every string, list, dictionary and component reference is null.
 */
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        #region Fields

        /// <summary>
        /// Static, so one logger is shared by every instance. Being readonly, it can only be
        /// assigned by a static initializer or a static constructor, and it has no initializer
        /// here.
        /// </summary>
        private static readonly log4net.ILog Log;
        private int NAAMHHHPLAPJBDHJNOFEDIGDGACGKPIMKLBE;
        private string LCGODKPMHDLOEIAHEHMLKIJFBJHHEEJAEFFA;
        private string CNLFBEDDBCIHJGDBHMKJFIHKPNKONNEKJGGP;
        private int OIILOPFMEFFPFGKFDPCAFEADLGKNKJGDGLHL;
        private string KMKBOOPJMCFNOMHHCMALCJFOLFBFKEMHLACA;
        private string DKAEIBACNHBIMHDBGBJJLPGDEPBGCHLOEPMO;
        private string OGPCEBNGNBBCMBDPCECAEJPCAIBPPAOOFKGA;
        private int IIAPBDMJMDBHLMECMBHDPLIKMFIBDILBLGBH;
        private int AKLOJDDBKJEBLNGGIBGMOEMDPIOALDKFALGP;
        private int JHJLJEBJEIOLDIJMNIDLJPBPJNLJLCMOHIID;
        private int DLCLMDAMPKHAOMBFAIOAKJAHOBENGLGAFPNH;

        private int IIGPMOEIBAKFKNGCGKKCAHBECNBICNLLIECL;
        private int LOBLLBCKGOLCBKLDNDBEENNNJLHLDFBHDNNO;
        private int EPMGEJGKDMODHELIFKHFABIGMLDOEDECEAOD;

        private double PNIJKLNOCFNGOIGEBBFPIJOIEFNJDIJNFGPC;
        private double DKPAOKOCJLOEIFEEBIGJBGGADLGOKFEGCBAF;

        /// <summary>
        /// Both lists start null, so code must create them before calling Add or reading Count.
        /// </summary>
        private List<int> PGADEFEJJMIOCDCLJDLGIKFNEANDOPJHMJJL;
        /// <summary>
        /// This field is separate from the public IdList2 declared further down, despite the
        /// similar name. Field names are case-sensitive, so changing one leaves the other as it
        /// was.
        /// </summary>
        private List<int> _idList2;

        /// <summary>
        /// Any code holding an instance can write public fields like these directly, with no
        /// property setter in between to check ranges or react to the change.
        /// </summary>
        public int FPMBDJJLDDKLIHNPNNBDCINLEBPLCJFKDGDE;
        public int HMGNPLCNNPEEPNJOBGJMGHBAAHBCHHECPILC;
        public int IODJDMICMNFEPKAMMGNFNMGJHOGGKAEAKAPN;
        public int NNHCDKBJEHMOMKBJAOFAHLBNKBGDBGBCNPLE;
        /// <summary>
        /// This double is private, while the one after it is public, so only the class's own code
        /// can change this one.
        /// </summary>
        private double IIBFNHLEGEGFCGHIPAONGAEMOFPBNCPLBIBJ;
        public double HFCOAEJFNLNDCEDHODMMNBGOLHPFPLBEKNGM;

        private string LLPLBINHPBDBKAAOIGDEINMLAIBEKBONPBDK;
        private string NJINMNACHLKLBADPLFJKJKMGJBIPKINGDPCM;
        private string ANLGFLBABMHNJILBJGEIFOLIHEDPCOKHPMAN;

        private int FLEFLMGIJANBHMHEDJGBJACEIAJKGCPHPEHB;

        public int PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI;

        public bool FLDKELBGLDCOHCPDFKBJFLDIIFNKOKBGMDHK;
        private bool MLJNIAFPCGENDMAHBAOLCHOEIHMLDMFDIEKN;
        private bool LNLEONKDCMHEMDGNMDNHMIMBKFOAHLHOAFFB;
        private int GDFOAOEKIMFAGEMAJJLJDHDMHPLHANOGHNMM;
        private int HKKCBODIEHELONMLBNPJMBHHALMLMMONKOBF;
        private int LHIBKKFOHOPBCBOKGIELBKALICFKAFNMLFED;

        private bool JECABIILKNIOMMEKAEEPDCOPKKAEGGNHPJKO;
        private bool BAFMDKIBKKIDFIMNMJLKBLBAGAPLPLIKIGKD;
        private bool KAGIEFFPOPBDOMLCLMNADFCCLPLENNKMIEPO;
        private bool BGBJGOHMCPDPOLOCDNDJDNPEADDMDLHHABJH;
        private bool MKKOHMKJNGABOGBHENIAAICMJNPCKKNCHLAO;
        private bool NIDMBEEBPLHMEMDECJPKOKPKBIEBIAGELBBI;
        private bool OOIMLNDJMFDGADOAJEMHNHGAHIGCAIPEFCMG;
        private bool DENGFFGGICFOFIDFBKPMIACGBFOHHIIFDGJB;

        private bool EAJKNMNELHCDGPEGOCLKDKNDILLEGCOHPAON;
        private bool FFINCKPNCHGIAFHOAIKIGPKPIBODFOFGGGEE;
        private bool OAKKOGBJDNLOKBADFHDHJNJJFDOOEEPCFJFO;
        private bool JIGKNFNOKNJJPNDFBNJLJJEFAFOLCPDPKLFK;
        private bool ENABKJFGBDNNBLMCGPFMMFNBMGOMGKAPPLAJ;
        private bool BLNCLOLEOBPLKFOLHOEBJEBFLIDIJIFGPAPD;
        private bool FBFPPLKCAMAJBLEGJNDHHPABDELOCEMOLBOP;
        private bool BIBFDBFHAKBKBELODLGFFCEHECIGHPDJLMFC;
        private bool CPMAMIBBBCDCCPEHKLPKOHHEHAOIKOINBPIG;
        private bool IMNJIIHKCEHAGOOADDCDOLEBJOAHOEDBPAJE;

        private bool AHNCIMLIAILBIPHJEBJHJKLBEFDEOGPLCNIC;
        /// <summary>
        /// Until something assigns it, this public timestamp equals DateTime.MinValue. Any
        /// comparison against a real time will treat that value as earlier.
        /// </summary>
        public DateTime PGFAKGOJKBMPBOGOJONAKLFJCJCNHGHJCOIO;

        private string _text9;
        private int KGEFJFFEJAELCPEGLPMIMMBJADLLCCOILEBH;
        private bool IFGILEHNMLEHHELGCBBPBANEIMLNCFFAPPFE;
        private int NNIOBCJMKOOHFIOABLNKKPINPJEEMBCJPNPB;
        private int OIAEIOOGKNKLIEIFEHJDECPODLGLMNNGFNBE;
        private bool _flag35;
        private int MJBFHMLMMLPLKNGOGNNAGLFEBDFJJLDCMILK;
        /// <summary>
        /// The list is exposed by reference, so a caller that adds or removes items through it
        /// changes this instance's own state.
        /// </summary>
        public List<int> HHNFEIPAHNPKLNLGNAGLFJELKFNOIAFJNFLM;
        private int ALAEIFBBCJPHDINEMIGDCOGLIGEIFMIBNDDB;
        private int DOIMJAMHDKHNBLHGGGCIPFHEODMNGAFLKBGB;
        private int FBJDHOJIAJDEIAGDKBIGKCCBLBCBAJPNPLLE;
        public List<int> IdList2;
        private int GPOMJPMKFEMPAFKAOLFIINMMGOFGIJDBBINO;
        private double _amount4;

        public JLGNGJEFPIOLDJBJKEAABFPDCFGPEOKHOGPN LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK;
        private LOIOCJNCMMIHHMEFAKCMJMLIJBMJNCEOMMGN.OOOHHKPEJBAOAPNIHACNAKMEBAIDHPMAOBEM EHCIJJCHMIKBJKPFLKCALJBDMIONIMNIPMNP;
        private bool IJBOGPMEMNLOCNDNFGODNAHGNHCCALFNEIIF;
        private int PBKJDAAIDKAIKDOCODCNPGGEPNKOOMAHOCAC;
        private int _number31;
        private JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI FDEKMIBFMLMMJDKKOGCBFKFFJFMOLPKCMCEN;
        private FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.MPLPKEFOMBMKDPOKHFDCKLHNDCNFENIFAPJB MJGDKCJDILIGKJKMOODOMHOPOCMKAANCELPH;
        private int _number32;
        private int _number33;
        private int _number34;

        private double _amount5;
        private double _amount6;
        private bool BJPELLMBDLCGPFDKHMMOCIEJOKOODEEOHJKO;
        private bool BKCMIGMDJHADPEPAINCJMIHLDPHBOLKLLJEJ;
        private int _id;
        private double _amount8;
        private int _number27;
        private double _amount9;
        private int _number28;
        private int _number29;
        private int _queuedRoomId;
        private bool MBFABBKACEDEBNMAIHGDGBDCIHENFOADEINI;
        private bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL;
        private bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM;
        private bool OMELJNLMEILHHLJLIOELLGGMKNEIGEDJHKHM;
        private bool _registrationCompleted;

        private double _amount7;
        private int _teleportingRoomId;

        /// <summary>
        /// A plain Dictionary keeps one value per key. Assigning through the indexer replaces an
        /// existing entry, while Add with an existing key throws. It also gives no coordination
        /// between threads that write at the same time.
        /// </summary>
        public Dictionary<int, int> NMHGFKDJKKEOHACDHFBKIOJFIKAGGGNGDJIF;
        public Dictionary<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE;
        private DateTime IADCIDCNCKBKFFLILBMJHCHMMKNKGGNKMMMC;
        /// <summary>
        /// ArrayList stores items as object, so value types are boxed and each read needs a cast.
        /// That cast fails at run time if an entry has a different type.
        /// </summary>
        public ArrayList Entries;

        private JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG _component2;

        private int _teleporterId;
        private bool _teleporting;
        private JGIECDHLNNFIBAHJDIDFFBIFGDDGBPBIEDAK.JAODGCLIDMPBHCLBNOJLCEEDMKOJAPHNEMOB _component3;

        private Quantum.HabboHotel.Users.Permissions.PermissionComponent _component4;
        private Quantum.Users.Badges.BadgeComponent _component5;
        private POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM.AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK _component6;
        private GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA _component7;
        private FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI _component8;
        private NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL _component9;
        private bool _flag33;
        private bool _flag34;
        private int _number35;

        public bool Flag2;
        private int _roomGameId;
        private string _text10;
        /// <summary>
        /// A DateTime declaration does not fix whether the value is local or UTC; that depends on
        /// the code that assigns it. When two of these timestamps are compared or subtracted, both
        /// should come from the same kind of clock.
        /// </summary>
        private DateTime IGJFOPDIDCIMELMCKBEGCEHPGOMINMDJKIHC;

        private DateTime ENMPMNAEMPEAGIPBBEBGMAOPKLFMIAIEJLHJ;
        private DateTime JLJHJPBPFJBFNMBNOGOOKGAEBMFLNPAPLGEK;
        private DateTime _time5;
        private DateTime _time6;
        private DateTime _time7;
        private DateTime _time8;
        private DateTime _time9;

        /// <summary>
        /// Unlike the plain Dictionary fields above, a ConcurrentDictionary lets several threads
        /// add, read and remove entries without an external lock. Its string keys are matched
        /// case-sensitively unless a comparer is passed when the dictionary is created.
        /// </summary>
        public ConcurrentDictionary<string, ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN> OAMFMAHALEDMDFPLJMDFCGODOECDFCJBGDDB;

        /// <summary>
        /// Like the other lists, this one keeps insertion order and accepts duplicate entries.
        /// </summary>
        private List<string> HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC;
        public List<int> IdList3;

        private UserStatistics _component10;
        private CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.BFDJPJBCNOMHOMKNGEPJIGCOLBOBOBBJNGBE _component11;
        private KKCLEBLPEPHFPFAFCFDEELLKGHOKIDOPIAEI.NOCLCNLMBOOCPNDADCCJFBDFMPMLBKGELLGB _component12;

        #endregion
    }
}
