/*
 * Exposes a store of bot replies and a set of Game's modules under a second set of accessor names.
 * Every accessor except the first is a one-line forward to a Game getter, such as GetPacketManager
 * or GetModule04. Game therefore keeps owning and building those modules, and this subclass adds
 * no state of its own beyond the reply store. Callers can use either these names or Game's getters
 * and get back the objects those getters return.
 */
using System.Runtime.CompilerServices;

namespace EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO
{
    /// <summary>
    /// The game under its obfuscated name: the environment creates this one, so callers reach the
    /// modules by the accessor names they use here as well as by Game's.
    /// </summary>
    public class PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO : Game
    {
        /// <summary>
        /// The bots' stored replies, read when the game is built.
        /// </summary>
        private readonly BBBILHNBDLHBIPCAENCJOLAKFKLIKFGEECEK.BotResponseManager _botResponses = new BBBILHNBDLHBIPCAENCJOLAKFKLIKFGEECEK.BotResponseManager();

        /// <summary>
        /// Returns the reply store held in the readonly field above rather than asking Game for it.
        /// The field initializer runs once per instance, before Game's constructor body, and the
        /// field can't be reassigned. So every call returns the same object, and anything written
        /// into it is seen by all callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BBBILHNBDLHBIPCAENCJOLAKFKLIKFGEECEK.BotResponseManager JOCLJDMMLGGLINBKEPOCKFGOOOLNBHJDJKPF()
        {
            return _botResponses;
        }

        /// <summary>
        /// Every accessor in this class carries NoInlining, so the JIT keeps each one as its own
        /// call instead of folding it into the caller. Each therefore still shows as a separate
        /// frame in stack traces and profiles, even though its body is a single return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI IPGJHEPPNIHHLCHMPLJMOOJMKHHCHGPMLOFA()
        {
            // Looks the module up through Game on every call and caches nothing here, so the
            // result follows whatever GetPacketManager returns at that moment, and a module
            // replaced in Game is seen at once.
            return GetPacketManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE()
        {
            return GetClientManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN.IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN GLEHOLBCOKMNCPBHFKDEEJEEBHGKHNEOFJIJ()
        {
            return GetModule04();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ.AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC PABBFEIPIDPCJJGGOHGPKOJHFEIOGCLOMAPJ()
        {
            return GetModerationManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.AKLJFGNLGHKHDLIIOPIKLIAMJOEDPAMOGDCN NGCMMELPCLIIMEKKKBHBENDNOHHOKMEOIAAL()
        {
            // This accessor, the one forwarding GetModule21 and the one forwarding
            // GetUnseenItemsManager return three different types from the same namespace. When
            // changing signatures, keep them distinct, since their return types differ only in the
            // type name.
            return GetItemManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB.JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD HPLLIPINELDEEEHODIJGCBFBOAFIJKEAPBPI()
        {
            return GetModule07();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK PPJNPPELHGONFOILDCNKEFJHOFMJILEANCEB()
        {
            return GetCatalog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA.FFKJIICICBDPHFNOJOGKCKDHJNAKCBMDDEGL LDDPNDMLMMFPNELDMMHNMLGMLBALJHMEHJNP()
        {
            return GetModule09();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.HHPOCOHDJCJMOABJCIFPHKNHFJHLALLLCCEO BLAMEJOCADEFEEOBBNMCBOMIEOIDFECNLJFN()
        {
            return GetNavigator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH()
        {
            return GetRoomManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM.IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE()
        {
            return GetChatManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.BKMOMIKKOMNGHBNFLDAJILPOHOMAIKEIGDLL CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED()
        {
            return GetGroupManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG()
        {
            return GetQuestManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI()
        {
            return GetAchievementManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF()
        {
            // For the numbered Game getters forwarded here and below, the getter's own name
            // carries only a number. The accessor's return type is what shows which module comes
            // back.
            return GetModule18();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.IDGAOKAHIGFIEAFCDOEHLBJBCFGCLPBJILBH APPMKBNDKFLHHCKMOGGPGNCCIOIDAMGNNCKP()
        {
            return GetModule19();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.DAMJIENIPJGPIMJOKOLHBBAFCAOKGJMLIJCL NAAOFFMLHMGBIILFEEKOJBJOMJDKOLALFALD()
        {
            return GetModule21();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF.AKGMFFJCEIFENPHPKNJDAPOCLEFLFHOLIMJA CLPELDJJCNLKLAFBLGFBPPBCOBNBMMDBJKFL()
        {
            return GetModule22();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP GFPIKKCFJAIMBOGIGIDKHEEOPLBDJFCIFGPH()
        {
            return GetModule25();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public COLGBINLMLLEBFHOKCBJBJONOKOFJNNNNILH.OLDKCHPFIDECMACNDJJAAJBHIPPCAHMCPGEH BHBFDIDEMJDFDIDPDMGFMDGDOMGHLOLCLLPD()
        {
            return GetModule27();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.KOFMJEIAEMIGKDPCLHICDIBCGMKHLHKPMLIP HEKDBCMJKIFBPOIJFENHOKFFCPHBKGGPLLGK()
        {
            return GetModule30();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI()
        {
            return GetModule31();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG()
        {
            return GetModule32();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.PKAEFNHCFFNGABJBJFHJDFAFIMMIPDAHMBLD KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB()
        {
            return GetModule33();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.MIEIHLJDIKKCEINBDNFAGFOJDCFNPDADEIPA ONDKMGLIDMKEGCFAAAHOOHFLLMGBIAMOOILL()
        {
            return GetUnseenItemsManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FFCOADIHOGDNLLFPDMBDOLGJEOGEIMHLGBEK.AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK FBJGDFOEBKIBNPEEEMLDCKKBKMHNPFCNGJGB()
        {
            return GetModule36();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG.ONOLNOONLDDOIOPGBJPNANCBPBOPAKIPHEFE DAJKHEBLKCIOMOAEPANEKMBGGCPPHGICDLML()
        {
            // Like the accessors above it, this one adds no check or conversion, so any result or
            // exception from GetStateTracker reaches the caller unchanged.
            return GetStateTracker();
        }
    }
}
