/*
 * Supplies small predicates, key selectors and projections over dictionary entries (int key,
 * BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI value), over LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP items and
 * over HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM items, in a form that fits Func and Comparison
 * delegates. Two nested classes each carry a search string in a public field that their instance
 * predicate reads, so that field must be set after construction and before the predicate runs.
 * Selectors that need no outside data live on a shared singleton, created in a static constructor,
 * next to static delegate fields with matching signatures. Every constructor first calls a static
 * method reached through JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO, directly or through a forwarding
 * helper. Two top-level static helpers format a string and read RoomId from an untyped argument.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public sealed partial class IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM
    {
        /// <summary>
        /// Casts e to string and uses it as the format, with m as the only argument, so "Room {0}"
        /// with 7 gives "Room 7". A non-string e throws InvalidCastException, and a format that
        /// refers to {1} or higher throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bfe(object e, object m)
        {
            return string.Format((string) e, m);
        }

        /// <summary>
        /// Casts the untyped argument and reads RoomId. An argument of any other type throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ber(object e)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM) e).RoomId;
        }

        /// <summary>
        /// Holder for an exact-match search text, and the predicate that tests items against it.
        /// </summary>
        private sealed class FCGPHOKAICGIHPMPJPGKMCMENFLAHCBHCKPP
        {
            /// <summary>
            /// The text to match. The predicate compares it with ==, so a null here matches only
            /// items whose compared field is also null.
            /// </summary>
            public string LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;

            /// <summary>
            /// Runs the outside static call before the field is assigned, so the field is still
            /// null while that call runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FCGPHOKAICGIHPMPJPGKMCMENFLAHCBHCKPP()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            /// <summary>
            /// Rejects the item as soon as its MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD flag is true,
            /// without comparing any text. Otherwise it matches only when the item's string equals
            /// the stored text exactly. For example, flag false with "abc" against "abc" gives
            /// true, but "ABC" against "abc" gives false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool AJNFHBPOOHDGCEPIMEADONMMOAMFMENJKGOH(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                return !e.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD &&
                       AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(e.GIKBJJDIFJMGHPEBENMGLOPEIECIMMPOOEEA,
                           this.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            }

            /// <summary>
            /// Constant true. It takes no input.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
            {
                return true;
            }

            /// <summary>
            /// Constant false. It takes no input.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
            {
                return false;
            }

            /// <summary>
            /// Both arguments are cast to string and compared by value with ==, which is ordinal
            /// and case-sensitive. Two nulls are equal, and a non-string argument throws
            /// InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, object m)
            {
                return (string) e == (string) m;
            }
        }

        /// <summary>
        /// Holder for a partial-match search text, and the predicate that filters dictionary
        /// entries with it.
        /// </summary>
        private sealed class IDFJMGJMLLNNNEPHCGJGMLJOKLCLDBDDILPJ
        {
            /// <summary>
            /// The search text passed to StartsWith and Contains.
            /// CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH is a string, so an empty text always passes its
            /// Contains test whenever that field is non-null.
            /// </summary>
            public string FKNAAOHOMCGDFFAJKHAGLNHLFLHPOECPIHJB;

            /// <summary>
            /// Runs the outside static call through the class's own forwarding helper before the
            /// field can be assigned.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IDFJMGJMLLNNNEPHCGJGMLJOKLCLDBDDILPJ()
            {
                IDFJMGJMLLNNNEPHCGJGMLJOKLCLDBDDILPJ.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            }

            /// <summary>
            /// Each reassignment of kvp from e reads the same pair again, so the result depends
            /// only on the entry and the stored text. The entry's key is never read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool BHDHGFODCDDICHLPJHHLDKPBHHLDKNEAGCFK(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                // The first two tests gate the text tests. An entry whose status is 3, or whose
                // KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() result is null, is rejected before any
                // text is examined. After that, the first text test that succeeds wins: a prefix
                // on the first field, then containment in the second, then in the third.
                return kvp.Value.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() != (PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF)3 &&
                       (kvp = e).Value.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != null && ((kvp = e)
                           .Value.KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC
                           .StartsWith(this.FKNAAOHOMCGDFFAJKHAGLNHLFLHPOECPIHJB) ||
                           (kvp = e).Value.IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK
                           .Contains(this.FKNAAOHOMCGDFFAJKHAGLNHLFLHPOECPIHJB) ||
                           (kvp = e).Value.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH
                           .Contains(this.FKNAAOHOMCGDFFAJKHAGLNHLFLHPOECPIHJB));
            }

            /// <summary>
            /// Forwards to the same outside static call used by the other constructors. This
            /// class's constructor is its only caller here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            /// <summary>
            /// Constant true. It takes no input.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
            {
                return true;
            }

            /// <summary>
            /// Constant false. It takes no input.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
            {
                return false;
            }
        }

        [Serializable]
        private sealed partial class JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK
        {
            /// <summary>
            /// The one shared instance, assigned by the static constructor. Delegates bound to the
            /// instance methods below can use it, because those methods keep no per-instance state.
            /// </summary>
            public static readonly JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL;

            /// <summary>
            /// In declaration order, the fields from here through
            /// HCILAELKKOFOOLILPDDFDMNJLADPAJBIIANB have the same signatures as the instance
            /// methods of this class, also in declaration order. The last six fields have no
            /// instance method of matching signature in this class.
            /// </summary>
            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, int>
                IPALMLDOLHDAJPELBNMELBEEOFCHCOFDPJIJ;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>,
                BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> NPJHHGDGBMKAECMIBKKBCEDJDPIMDCMLKKNM;

            public static Func<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI, int> NODMNBAGBNDEIJGABPMIFCHBMHGDPFCHFJMM;

            public static Func<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI, int> HLOOMKNFFGPIMLBBFAOHBHKJKOGOACONFKAJ;

            public static Func<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI, DateTime> JMNDHGHFFKFGBGBAFOOMJGKLIELKCLEGAJFM;

            public static Func<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, int> LJFJBIMPPPBNPPOKENGFHHANCLCDLAIHPKEM;

            public static Func<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, bool> IHGLHPIGEBLAHJJNKNIEGOCHJNIJGKFBKJBJ;

            public static Func<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, int> KOJJFMPLJBPEABAKNOLFANMGIFIKGDDEJICK;

            public static Func<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, DateTime> FOIGAMJFLHFPHCCDIEKGJPHPGMBCFCGDAPLD;

            public static Func<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, int> IHGOPCDNHCCBLDELLIGAHAKACIKEEJBFFKDF;

            public static Func<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, Guid> GFMHGPJEHGLHGONAJKAFCMFAEMFOCAKFDIFD;

            public static Func<MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM, int>
                LMDNFDOKMJANKAEAFENJLDNNHPBHLKILCLIN;

            /// <summary>
            /// Boolean-returning delegates over entries, with the same shape as the predicates
            /// below.
            /// </summary>
            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, bool>
                FBIOKLEECPDKJOKAAHJPNLNIKHBDHAHEFLHG;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, int>
                DJEIGMPCEKKFHDHKAPKFMHJGBDNCCPIDGKEF;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>,
                BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> CJGPCOOCBKGJNPCBIBKCHJOOGHOOIBNIDJBA;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, int>
                JLPBNMBJJADGKMJPHLIJIJCBLCLEFLHGCKMO;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>,
                BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> JAOKAHDALPDHDGLAOJEFCAENCEHHLGKDHJJL;

            public static Func<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, int> IEEJHOMJGIKBIOLFJFLOBBNHJBOHILPKIKIL;

            public static Func<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI, string> FKLKNJACNBELMKKMEJALEEJKNJGBAFOOIJEO;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, bool>
                PMOLIBEJKHFEKMHJFGGKGFAKNJCJFBEDBIDI;

            /// <summary>
            /// Double-valued key over entries, with the same signature as the
            /// KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB().LGPNMKANDOMPDGDHJOIKNGEPBIHMHJCBNFKK()
            /// selectors below.
            /// </summary>
            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, double>
                EFIIIJIKNAMAKCDAGAIONKGJPCCPPGNJCJAL;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>,
                BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> HADHKCENHDKDEFBAKIDOJPLIBDPBPDPFHKFO;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, bool>
                KLJJNPMILBPOJLHHIDBLEEIFKLMENOLPELGN;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, int>
                FOHEPNMDBDCKHNBCHAJLPONIHHPFHLAPNMPE;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>,
                BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> PLPIFKDCHFGJKMFNKKHMPGHNCBGFKBADONMH;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, double>
                GIABMILFILCHOCPKCMOMHMEEJMHAFOJLNDIE;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>,
                BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> HCILAELKKOFOOLILPDDFDMNJLADPAJBIIANB;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, bool>
                GJACEAMKMDPJIBIOLBKLCCIOHDGKKAMIECPC;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, int>
                NEBHCHJNCGIFAPPLCOLHCOCMBJMBOINCHDMB;

            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, int>
                JKLPINJOPOHBINDJAHCMALGPDKEAJCMMCAJE;

            /// <summary>
            /// Maps an entry to a list of strings.
            /// </summary>
            public static Func<KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>, List<string>>
                ILLNJIDBKECELAIIFPKMANFNLDLPCFDCBBKH;

            /// <summary>
            /// Comparison over string/int pairs. By the Comparison contract it returns a negative,
            /// zero or positive value to order two pairs.
            /// </summary>
            public static Comparison<KeyValuePair<string, int>> KJACDGFKALFCPGMKEKEPOBCAGOCECAKHIGDO;

            /// <summary>
            /// Second Guid-valued delegate over LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, with the same
            /// signature as GFMHGPJEHGLHGONAJKAFCMFAEMFOCAKFDIFD.
            /// </summary>
            public static Func<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, Guid> JPJLMFAJIHGNPOAFMBBMEBCGHNKMLJBCJDAP;

            /// <summary>
            /// Calls the static helper and only then builds the singleton. The instance constructor
            /// calls the same helper again, so it runs twice while the type initializes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK()
            {
                IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
                JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.NGBFGGIFFPHHBJFGHEHPMGKNFDHIKJOHMBBL = new IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM.JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK()
            {
                JIHCMDAGHDJLEEIMOPAOHJOKGBNOMFIJLFPK.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            }

            /// <summary>
            /// Projects an entry to its value's CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC and drops the
            /// key.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int KIJOPFCFNGLAJKEADMMNJKFJOCOIFOCGHDBB(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
            }

            /// <summary>
            /// Drops the key and returns the value itself.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI FKMHEEMJLEBHEPGMLANEANGLPBDDGEDFCAEE(
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value;
            }

            /// <summary>
            /// Reads CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC straight from a value.
            /// KJOPNLNHKKAIPEKNGPLMEFNGLLCFBJPFFNCO below reads the same field in the same way, so
            /// the two give equal results.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int NOMGBONPMFENNGFCONPHIAEPCKHIGKIBHKGJ(BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI e)
            {
                BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI kvp = e;
                return kvp.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int KJOPNLNHKKAIPEKNGPLMEFNGLLCFBJPFFNCO(BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI e)
            {
                BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI kvp = e;
                return kvp.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
            }

            /// <summary>
            /// Uses the value's IINCGALDNNCNJKJHFGAPLAKKGGBKFEONICFJ() result as a DateTime key.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DateTime FMCOHIOLIEBAPJJPAPGJBAGDBGADFMBJAOHL(BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI e)
            {
                BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI kvp = e;
                return kvp.IINCGALDNNCNJKJHFGAPLAKKGGBKFEONICFJ();
            }

            /// <summary>
            /// Passes the result of bfh(e) through AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL and returns
            /// the int that comes back.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int KAPOPECKMIJNLENEJIGILNJJFEMDLMHGMABI(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(bfh(e));
            }

            /// <summary>
            /// Returns bfi(e) unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool NOPEEIBKPDMFBCJAEKOAGDEADNPDMAHHJDEN(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                return bfi(e);
            }

            /// <summary>
            /// Reads CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC from the item.
            /// PJBGMCOOOBHFAFGKECMGPPKFDLGHFMPCKEAE below does the same.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int LDKOPEJHFAEEIOFKCJDCMFLKGGIOOACCKCHO(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP kvp = e;
                return kvp.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
            }

            /// <summary>
            /// Returns bfj(e) unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DateTime AOEGMHNHDIPNHEHDAFOGDMPNKBJMCDKJDFOH(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                return bfj(e);
            }

            /// <summary>
            /// Applies bfk to the item first, then bfl to that result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int GMIABMNHDJLFHHJNEGGIDAJGEDAHDIGAAPPA(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                return bfl(bfk(e));
            }

            /// <summary>
            /// Ignores its argument and returns a new Guid on every call, so the same item gets a
            /// different value each time. Used as a sort key, it gives an order unrelated to the
            /// items.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Guid MIDHABOEPGEELOIIEJNKCGGEFMCFCDDEGNJG(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                return Guid.NewGuid();
            }

            /// <summary>
            /// Counts the collection returned by GALLBOINPGFBOOAKKOIHCNHOLCMPMBLNFEPI().
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int CMCMJMKILEDCGMNDNIMMBICDJILEGMEELPFI(
                MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM e)
            {
                MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM kvp = e;
                return kvp.GALLBOINPGFBOOAKKOIHCNHOLCMPMBLNFEPI().Count;
            }

            /// <summary>
            /// Matches only entries whose status is 0. The value 3, which the other predicates test
            /// for, is one of the values this rejects.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool EOCLAIBCFHECOHMPEHDODGENBDKFIBJCDNBK(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() == (PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF)0;
            }

            /// <summary>
            /// Projects an entry to its value's JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int NJJPIHILJOBEIBNECIEIBHMOMOBGOIILAMCJ(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI KHIJCBJHAMDNMHKHILPLNGMDLKEOHCPJFPHM(
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int MFHHGJIMEANABAIAHDAEDLGDHMEEKFHOHHPO(
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI NFJMEEPILABPCEJNKBJLANGOAIHGINPDCEKL(
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int PJBGMCOOOBHFAFGKECMGPPKFDLGHFMPCKEAE(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
            {
                LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP kvp = e;
                return kvp.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
            }

            /// <summary>
            /// Projects a value to the same string field that the partial-match search tests with
            /// Contains.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string KBPLFOMJOFMAPEDANCGOMCEPMCJEPNGOBCAA(BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI e)
            {
                BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI kvp = e;
                return kvp.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH;
            }

            /// <summary>
            /// All three conditions must hold. Because &amp;&amp; short-circuits,
            /// KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB() is called only after
            /// FIEIBBMBLMPEMMOPKPKDAKHCICMAGMPGBGPO() returns true. An entry with status 3 fails
            /// even when the first two conditions pass. KDCMFDEADPEHEJNIGDIKNJGLIBNDPAOCOAAD below
            /// has the same body.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool OFMIIDGCLKNDCKKMAJHLOCHBNKDKENCMLDFG(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value.FIEIBBMBLMPEMMOPKPKDAKHCICMAGMPGBGPO() &&
                       !(kvp = e).Value.KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB().CJOAHHEMKLLAEGIMJFHDLFOGEOGDHKBICOEL() &&
                       (kvp = e).Value.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() != (PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF)3;
            }

            /// <summary>
            /// Double key taken from the object returned by KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB().
            /// NBLNPHFGPNIOMCOLAPCGNNGPOPBKCBPBPJPB below computes the same value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double OGPKBFBHACMMMBELLNJJMELEKEGENAAOICGF(
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value.KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB().LGPNMKANDOMPDGDHJOIKNGEPBIHMHJCBNFKK();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI OIHOPEFEOJGFNKGECCJBGJHBCCJCBMPKNBDA(
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value;
            }

            /// <summary>
            /// Same three-part test as OFMIIDGCLKNDCKKMAJHLOCHBNKDKENCMLDFG, in the same order, so
            /// both give the same result for any entry.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool KDCMFDEADPEHEJNIGDIKNJGLIBNDPAOCOAAD(KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value.FIEIBBMBLMPEMMOPKPKDAKHCICMAGMPGBGPO() &&
                       !(kvp = e).Value.KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB().CJOAHHEMKLLAEGIMJFHDLFOGEOGDHKBICOEL() &&
                       (kvp = e).Value.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() != (PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF)3;
            }

            /// <summary>
            /// Same projection as MFHHGJIMEANABAIAHDAEDLGDHMEEKFHOHHPO: the value's
            /// CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int NBAMPGKFKKEHCICDMHLLIGDKKMENHMPGHHJK(
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI HLNDMDGEHMLLNBFPIEAKEJNAPFOLICPDEGKJ(
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double NBLNPHFGPNIOMCOLAPCGNNGPOPBKCBPBPJPB(
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value.KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB().LGPNMKANDOMPDGDHJOIKNGEPBIHMHJCBNFKK();
            }

            /// <summary>
            /// Returns the entry's value unchanged, like the other value selectors in this class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI EBFHDLGHOFABAHFJMCIPNKCKJIPMOBAEKKKE(
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> e)
            {
                KeyValuePair<int, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> kvp = e;
                return kvp.Value;
            }
        }
    }
}
