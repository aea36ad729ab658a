/*
 * Adds internal static helpers to the partial class, each doing one step and returning the result,
 * usually typed as object. A step is either a base-library call (ceiling, date difference, string
 * joining, lowercasing) or a single member call on another type. Most helpers take their arguments
 * as object and cast them inside, so a wrong type fails only at run time with
 * InvalidCastException. A null receiver fails with NullReferenceException when its member is
 * invoked. Every method here, including those of the nested PrefixMatcher, is marked NoInlining,
 * which keeps each one a separate call for the JIT.
 */
namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    using System;
    using System.Runtime.CompilerServices;

    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// Rounds toward positive infinity: 2.1 gives 3, -2.1 gives -2, and a whole number such as
        /// 4.0 comes back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CeilingOf(double value) => 
            Math.Ceiling(value);

        /// <summary>
        /// This helper and the next cast to the same target type but return two different
        /// parameterless bool members, so they are not interchangeable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPrimaryState(object target) => 
            ((GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA) target).CCGDPGMINMBEOADCFHHDMFPIHIBFCNFPEAIF();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckSecondaryState(object target) => 
            ((GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA) target).OFIKDLMKAHNDPPMDNBKFEAOIKGMDPBGKLCLN();

        /// <summary>
        /// Plain DateTime subtraction, which ignores Kind. 10:00 minus 09:30 on the same day gives
        /// 00:30:00, and swapping the arguments gives a negative span.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan Subtract(DateTime left, DateTime right) => 
            (left - right);

        /// <summary>
        /// The argument must be a List&lt;string&gt;. A list with any other element type throws
        /// InvalidCastException here and in RemoveAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object list) => 
            ((System.Collections.Generic.List<string>) list).Count;

        /// <summary>
        /// Throws ArgumentOutOfRangeException unless 0 &lt;= index &lt; Count. With three items,
        /// RemoveAt(1) leaves two, and the old third item moves to index 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveAt(object list, int index)
        {
            ((System.Collections.Generic.List<string>) list).RemoveAt(index);
        }

        /// <summary>
        /// Returns whatever long the static call yields, with no unit conversion applied here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetTimestamp()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.PBOKMNABBKHBNPHEHLOABEOBBPIBFFDGBLHA();
        }

        /// <summary>
        /// ReadFieldA through ReadFieldH all cast to the same source type, and each returns a
        /// different parameterless member's result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFieldA(object source) => 
            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) source).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG();

        /// <summary>
        /// Both arguments are cast to string first so that != compares text by value; on plain
        /// object references it would compare identity. Two nulls count as equal, and null against
        /// any string counts as unequal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool NotEqual(object left, object right) => 
            ((string) left) != ((string) right);

        /// <summary>
        /// A null text throws NullReferenceException rather than returning zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text) => 
            ((string) text).Length;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFieldB(object source) => 
            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) source).FBJGDFOEBKIBNPEEEMLDCKKBKMHNPFCNGJGB();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntry(object source) => 
            ((FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA) source).LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH();

        /// <summary>
        /// The text argument is cast to string before the call, while kind is passed through
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Dispatch(object target, CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.JCBPNCAFDNNOJPDOAHCGKHMBMGDCDIPHPJPE kind, object text)
        {
            ((CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.BFDJPJBCNOMHOMKNGEPJIGCOLBOBOBBJNGBE) target).EDJBAEJNDDEAKAEAOPMNEFBHFNMKIFCLNJHM(kind, (string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFieldC(object source) => 
            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) source).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFieldD(object source) => 
            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) source).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE();

        /// <summary>
        /// Passes index straight through, so any range check belongs to the called member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAt(object source, int index) => 
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO) source).EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(index);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFieldE(object source) => 
            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) source).KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB();

        /// <summary>
        /// Returns the GetDatabaseManager result typed as object, so callers must cast it back
        /// before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInstance() => 
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValue(object source) => 
            ((LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO) source).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Execute(object target)
        {
            ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK) target).MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
        }

        /// <summary>
        /// string.Concat on objects treats null as empty and calls ToString on everything else, so
        /// ("a", null, 5) gives "a5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat3(object first, object second, object third) => 
            string.Concat(first, second, third);

        /// <summary>
        /// values must be an object[]. A null separator acts as empty and null elements become
        /// empty strings, so ", " with {1, null, 3} gives "1, , 3". A null array throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Join(object separator, object values) => 
            string.Join((string) separator, (object[]) values);

        /// <summary>
        /// Returns the room's GetRoomUserManager result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomDetail(object room) => 
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP) room).GetRoomUserManager();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRoomId(object room) => 
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP) room).RoomId;

        /// <summary>
        /// Unlike most of these helpers, this one returns its concrete type rather than object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF GetRoomState(object source) => 
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI) source).NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN();

        /// <summary>
        /// Casts key to string and returns the PermissionComponent's HasRight answer for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasKey(object source, object key) => 
            ((Quantum.HabboHotel.Users.Permissions.PermissionComponent) source).HasRight((string) key);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItem(object source) => 
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI) source).KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA();

        /// <summary>
        /// Uses the current culture's casing rules, so the result can vary with the culture the
        /// process runs under.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLower(object text) => 
            ((string) text).ToLower();

        /// <summary>
        /// This helper and the next two cast to the same room type as GetRoomId. CheckRoomValue and
        /// SetRoomValue pass their int through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRoomFlagSet(object room) => 
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP) room).NFGEGMGELLMBGPFECOOCINHDCFOCADECOHBD();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckRoomValue(object room, int value) => 
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP) room).CGJOEMGGPHEPOBHMEGNLDKBFLLOPNOKKBELM(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRoomValue(object room, int value)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP) room).OKCABGPMOKGDCNNOHAJGCIGOHCBHBPHCLFKK(value);
        }

        /// <summary>
        /// SendText and SendData target the same client type. SendText casts its payload to string,
        /// and SendData casts it to a specific message type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendText(object target, object text)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN) target).MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendData(object target, object data)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN) target).IIHAOGHEJEKHCANEHLEFLJBPFHDDIEAFJBMB((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK) data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Run(object target)
        {
            ((KKCLEBLPEPHFPFAFCFDEELLKGHOKIDOPIAEI.NOCLCNLMBOOCPNDADCCJFBDFMPMLBKGELLGB) target).GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFieldF(object source) => 
            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) source).AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG();

        /// <summary>
        /// The owner is cast back to this partial class's own type before it is passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Register(object target, object owner)
        {
            ((JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DBPDNMPOJFNFHJLNIICACDNFBJAHPFGPNCBO) target).DLKCMDPCILGCCACBBKHLLAHMDGKEKIAKCMHI((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) owner);
        }

        /// <summary>
        /// Returns the called member's bool unchanged; what false means is decided by that member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryAdd(object target, object client) => 
            ((FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA) target).MCAJIOBGPINMGDLHGNLLAFJADDLFIDIMDGAP((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN) client);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFieldG(object source) => 
            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) source).IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetName(object client) => 
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN) client).OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI();

        /// <summary>
        /// connection must implement Fleck's IWebSocketConnection, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachConnection(object target, object connection)
        {
            ((HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA) target).KICPFJLMNOOIPOJMIEJFENJGJILPKGFOKGML((Fleck.IWebSocketConnection) connection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFieldH(object source) => 
            ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) source).PABBFEIPIDPCJJGGOHGPKOJHFEIOGCLOMAPJ();

        /// <summary>
        /// Casts text to string and returns ServerSettings.GetBool for that key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Matches(object target, object text) => 
            ((Quantum.Core.ServerSettings) target).GetBool((string) text);

        /// <summary>
        /// Returns the exception's Message as object; a null exception throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMessage(object exception) => 
            ((Exception) exception).Message;

        /// <summary>
        /// A null array throws ArgumentNullException, and null elements add nothing, so {"x", null,
        /// 2} gives "x2".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatAll(object values) => 
            string.Concat((object[]) values);

        /// <summary>
        /// Empties the list but keeps its capacity. The list's element type must match exactly, or
        /// the cast fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearList(object list)
        {
            ((System.Collections.Generic.List<FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>) list).Clear();
        }

        /// <summary>
        /// Calls the same static method that the ServerState constructor and the PrefixMatcher
        /// constructor run before anything else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// log4net returns the logger registered under that name and gives back the same instance
        /// on repeated calls with that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLogger(object name) => 
            log4net.LogManager.GetLogger((string) name);

        /// <summary>
        /// Holds one prefix string and answers whether a given text begins with it.
        /// </summary>
        private sealed class PrefixMatcher
        {
            /// <summary>
            /// The constructor itself does not assign this field, so it must be non-null by the
            /// time StartsWithPrefix runs.
            /// </summary>
            public string Prefix;

            /// <summary>
            /// Runs the shared static call first, then passes the new instance to
            /// AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PrefixMatcher()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object) this);
            }

            /// <summary>
            /// Uses string.StartsWith(string), which compares using the current culture. A null
            /// Prefix throws ArgumentNullException, and a null text throws NullReferenceException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool StartsWithPrefix(string text) => 
                text.StartsWith(this.Prefix);

            /// <summary>
            /// AlwaysTrue and AlwaysFalse return constants, and NoInlining keeps each use an actual
            /// call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue() => 
                true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse() => 
                false;
        }
    }
}
