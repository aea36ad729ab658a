/*
 * Static helpers for this partial class, each making one forwarded call, cast or property read.
 * Most of them take object arguments, cast them to the concrete type the call needs, and return
 * any non-primitive result as object, so callers must pass values of exactly those runtime types.
 * A wrong type throws InvalidCastException inside the helper, and a null receiver throws
 * NullReferenceException at the forwarded call. NoInlining keeps each helper as its own call
 * frame. The four nested classes each hold one comparison value and a predicate that checks an
 * item against it. Every nested constructor first runs the same static
 * JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO call.
 */
namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net;
    using System.Runtime.CompilerServices;

    public partial class FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM
    {
        /// <summary>
        /// Returns the game map of an LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance as object, so
        /// callers cast it back before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bcf(object e) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).GetGameMap();
        
        /// <summary>
        /// Forwards one int to WriteInteger on the writer instance, with no range check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bbo(object e, int m) => ((DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)e).WriteInteger(m);
        
        /// <summary>
        /// Overload of a name shared by several helpers in this class, resolved by parameter types:
        /// this one takes a double and returns StringUtils.FormatDouble's result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(double e) => Quantum.Core.Util.StringUtils.FormatDouble(e);
        
        /// <summary>
        /// The (string) cast lets a null m through unchanged to WriteString, while a non-string m
        /// throws InvalidCastException before the write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bbg(object e, object m) => ((DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)e).WriteString((string)m);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool bcg(object e) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)e).PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool bch(object e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).GDMCJJFOJCBJHIEDONALLCPFDDJGGIPHPANP();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bci(object e) => ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)e).MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bbh(object e, object m) => ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)e).IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE((string)m);
        
        /// <summary>
        /// Casts only the first two arguments; o is passed on untyped, so its type is checked, if
        /// at all, by the called method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bdh(object e, object m, object o) => ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)e).EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP((string)m, o);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bcj(object e) => AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.LDIFNPKENCAHDBLCKKIECJFCIPDNFMDBMGEF((string)e);
        
        /// <summary>
        /// Casts e to AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC and passes the two ints on in the same
        /// order, m first and then o.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, int m, int o) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)e).AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(m, o);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bck(object e) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)e).EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB();
        
        /// <summary>
        /// Casts m to the LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item type before handing it to e; a
        /// null m stays null after the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bbi(object e, object m) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)e).AJNNPIAMIEAMPECEPEINNNJDFAHGONOMBAJN((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)m);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double bcl(object e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bbp(object e, int m) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).IJMKGFBLDJCHHDKMJPLPEODMLPJEOGLHCJJG(m);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bbj(object e, object m) => ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO((string)m);
        
        /// <summary>
        /// AsyncVoidMethodBuilder is a struct, so the caller receives a fresh copy and must keep
        /// driving that same stored variable for its state to carry over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Runtime.CompilerServices.AsyncVoidMethodBuilder AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() => System.Runtime.CompilerServices.AsyncVoidMethodBuilder.Create();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool bbk(object e, object m) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)e).GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)m);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bcm(object e) => HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.FBAPIHOPMCCKHIGCCPLKKPHCMAOGJIMNAJPC((string)e);
        
        /// <summary>
        /// Static call with no receiver, so unlike most helpers here it cannot fail on a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bdl() => HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bdm() => HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bcn(object e) => ((LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO)e).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bco(object e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
        
        /// <summary>
        /// OpenRead downloads synchronously and returns a Stream that the caller owns and must
        /// dispose; network failures surface as WebException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bbl(object e, object m) => ((WebClient)e).OpenRead((string)m);
        
        /// <summary>
        /// SetX and SetY are separate helpers, so moving an item takes two calls, and a reader
        /// between them sees the new X with the old Y.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bbq(object e, int m) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).SetX(m);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bbr(object e, int m) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).SetY(m);
        
        /// <summary>
        /// Reads Height from System.Drawing.Image; together with the Width helper below it gives an
        /// image's pixel size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bcp(object e) => ((Image)e).Height;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bcq(object e) => ((Image)e).Width;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bcr(object e) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
        
        /// <summary>
        /// string.StartsWith(string) compares using the current culture; an empty prefix returns
        /// true, and a null m throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool bbm(object e, object m) => ((string)e).StartsWith((string)m);
        
        /// <summary>
        /// Returns the item's position as a System.Drawing.Point by value, so changing the returned
        /// Point does not move the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point bcs(object e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
        
        /// <summary>
        /// Convert.ToInt32 rounds half to even: 2.5 gives 2, 3.5 gives 4 and -1.5 gives -2; NaN or
        /// a value outside the int range throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bdi(double e) => Convert.ToInt32(e);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point bct(object e) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)e).AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
        
        /// <summary>
        /// Point inequality compares X and Y: (3,4) against (3,5) gives true, and (3,4) against
        /// (3,4) gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(Point e, Point m) => e != m;
        
        /// <summary>
        /// Passes the Point by value to the AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC method and returns
        /// its double result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, Point m) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)e).CGAJLJGMBJJHMIMAANAHFHIOPHDKJHHAHIFN(m);
        
        /// <summary>
        /// Static route to an instance method of this same class: e must be an instance of this
        /// class, and m must be a BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, object m, Point o, int s, double x) => ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)e).GKPILAOEOFHNOJEAPEJDCNCFDJDHBHFBBAAK((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)m, o, s, x);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bcu(object e) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).GetRoomUserManager();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool bdk(object e, int m, int o) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)e).BFBFCAGGHHLHGLCMNJJCJHJEIDCBCMNMEOBE(m, o);
        
        /// <summary>
        /// Forwards four ints, in order, to a static method on
        /// AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC, so no instance or cast is involved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int e, int m, int o, int s) => AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(e, m, o, s);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bcv(object e) => ((List<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>)e).Count;
        
        /// <summary>
        /// Console.WriteLine with a null string writes only a line terminator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bcw(object e) => Console.WriteLine((string)e);
        
        /// <summary>
        /// ConcurrentQueue.Count is a point-in-time value that other threads may change right after
        /// it is read, so it cannot guard a later dequeue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bcx(object e) => ((ConcurrentQueue<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Count;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bcy(object e) => ((List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Clear();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bcz(object e) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).GetId();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bda(object e) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object bdb(object e) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bbn(object e, object m) => ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)m);
        
        /// <summary>
        /// The cast is to the ICollection&lt;int&gt; interface, so any collection of int that
        /// implements it works, for example a List&lt;int&gt; or a HashSet&lt;int&gt;.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int bdc(object e) => ((ICollection<int>)e).Count;
        
        /// <summary>
        /// Unlike the Count helper above, this needs an actual List&lt;int&gt;; a
        /// HashSet&lt;int&gt; passed here throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bdd(object e) => ((List<int>)e).Clear();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bde(object e) => ((List<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>)e).Clear();

        /// <summary>
        /// Holds one comparison value and checks items against it; the predicate reads the field at
        /// call time, so changing the field changes later results.
        /// </summary>
        private sealed class CIDDICBHPFNJGAFMBFHOIPECDPAGGMPIFILO
        {
            /// <summary>
            /// Value matched against each item's FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB member; it
            /// keeps its default value until a caller assigns it.
            /// </summary>
            public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CIDDICBHPFNJGAFMBFHOIPECDPAGGMPIFILO() => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();

            /// <summary>
            /// Fetches the item's HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC result through this class's
            /// own static helper, casts it to FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP and compares its
            /// member with the stored field using ==. A result of another type throws
            /// InvalidCastException, and a null result fails with NullReferenceException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ANOAGMJHAAOGMMHOJIJKCOHEFGDMGFFHJENK(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(e)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == this.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG;

            /// <summary>
            /// Returns a constant true, with no input or state involved.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() => false;

            /// <summary>
            /// Static helper used by the predicate above; within this class its name hides the
            /// outer overloads of the same name, so the call resolves here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
        }

        /// <summary>
        /// Same matching scheme as the first nested class, but its predicate reaches the item's
        /// member through bdn.
        /// </summary>
        private sealed class EOHEKHIFLPKFEGCIBJGBHFBKGDFPDKFOPIPL
        {
            public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG;

            /// <summary>
            /// Runs the shared static JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO call before anything
            /// else in the constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EOHEKHIFLPKFEGCIBJGBHFBKGDFPDKFOPIPL()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
            }

            /// <summary>
            /// True only when the member read through bdn equals the stored field under ==; the
            /// field is read at each call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ADALMKKIBOBOMHCHGOLJFBDNILDDPFIAANOC(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bdn((object)e)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == this.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() => false;

            /// <summary>
            /// Casts e to the item type and returns its HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC result
            /// as object; a null e throws NullReferenceException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object bdn(object e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
        }

        /// <summary>
        /// A third class with the same match-by-field predicate; its constructor reaches the shared
        /// static call through a local wrapper.
        /// </summary>
        private sealed class BBAEMGJMIFOPBGFBBNNDEMMIJNCMMNGKPLDO
        {
            public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG;

            /// <summary>
            /// Calls the parameterless static overload declared in this class, which runs the
            /// shared JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BBAEMGJMIFOPBGFBBNNDEMMIJNCMMNGKPLDO() => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();

            /// <summary>
            /// Casts the item to object so that the call binds to the single-argument static helper
            /// of this class, then compares the cast member with the field.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool FFEBLEDEDLAAGIBHMAMFEJHCHFPELPGJCANC(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)e)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == this.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG;

            /// <summary>
            /// Parameterless wrapper whose only use here is the constructor above.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() => false;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
        }

        private sealed partial class MFECNLHDFBJJMKIBEDMDOHJBFFFHCLLCFLHL
        {
            /// <summary>
            /// Comparison value for the predicate below; it needs assigning before the predicate's
            /// results mean anything.
            /// </summary>
            public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG;

            /// <summary>
            /// Like the class above, the constructor runs the shared static call through its own
            /// parameterless overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MFECNLHDFBJJMKIBEDMDOHJBFFFHCLLCFLHL() => AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();

            /// <summary>
            /// Same check as the other predicates: the HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC result
            /// cast to FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP and compared by its member with the
            /// stored field.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool FFEBLEDEDLAAGIBHMAMFEJHCHFPELPGJCANC(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)e)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == this.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() => false;

            /// <summary>
            /// Returns the item's HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC result untyped; the
            /// predicate above applies the cast that narrows it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
        }
    }
}
