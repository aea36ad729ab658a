/*
 * Provides tile range lookups, teardown of the instance's tile collections, and a set of static
 * one-line forwarders. ProcessTilesInRange calls GetTilesInRange, which filters the full tile
 * sequence by distance from an origin, and passes each remaining tile's client to a handler
 * reached through GetEnvironment. Destroy walks one collection's values, hands both collections to
 * bkg, and then clears the fields, so it must run last in an instance's life. Each static
 * forwarder takes plain object arguments, casts them to a concrete type and calls one member on
 * it. A wrong runtime type throws InvalidCastException, and a null argument fails when the member
 * is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
    {
        /// <summary>
        /// GetTilesInRange already drops the origin and any tile at or beyond the radius. This
        /// method then also skips tiles where FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK returns true or
        /// that have no client. state and extraData reach the handler unchanged, with 0 and "" as
        /// defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessTilesInRange(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI origin, int radius, EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB user, int state = 0, string extraData = "")
        {
            // The loop runs over a new list built before the first iteration, not over the tile
            // source itself.
            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI item in GetTilesInRange(origin, radius))
            {
                // GetClient is called twice: once for the null check and again for the argument.
                // The argument relies on the second call returning the same non-null value.
                if (!item.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() && item.GetClient() != null)
                {
                    ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetEnvironment()).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(item.GetClient(), user, state, extraData);
                }
            }
        }

        /// <summary>
        /// Keeps a tile only if it is a different instance from origin and its distance value is
        /// strictly below radius (default 3). For example, with radius 3 a tile scoring 2.9 is kept
        /// and one scoring exactly 3.0 is dropped. The result follows the enumeration order of
        /// ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> GetTilesInRange(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI origin, int radius = 3)
        {
            List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> list = new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>();
            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI item in ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL())
            {
                // The (object) casts make this a reference comparison, so any overloaded == on the
                // tile type is bypassed. A separate tile object with the same coordinates as
                // origin is still measured. Because && short-circuits, the distance function is
                // never called for origin itself. The coordinates go in as origin's pair first and
                // then the item's pair.
                if ((object)item != (object)origin && AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(origin.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, origin.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, item.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, item.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) < (double)radius)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Destroy()
        {
            // The enumerator is taken before the try block so that finally can always dispose it,
            // even if the per-item call below throws.
            IEnumerator<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> enumerator = NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG.Values.GetEnumerator();
            try
            {
                // AlwaysTrue returns true, so the loop body always runs.
                if (AlwaysTrue())
                {
                    while (enumerator.MoveNext())
                    {
                        BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI current = enumerator.Current;
                        // Values for which FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK returns true are
                        // left alone. Only the others are passed on.
                        if (!current.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
                        {
                            LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(current);
                        }
                    }
                }
            }
            finally { enumerator?.Dispose(); }
            // bkg is given both collections while the fields still hold them. The fields are set
            // to null only afterwards, so reversing these steps would pass null.
            bkg(NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG);
            bkg(KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM);
            // After this point the collection fields are null. Any member that reads them after
            // Destroy would dereference null.
            NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG = null;
            KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM = null;
            GOFLOOJIGNKMHGNMLHDDGDAJJOGDIKIOAHMA = null;
            // Both counters go back to 0 along with the cleared references.
            BCONGDPDENELKECJGCBFEOOGNMOMFHBMMLJE = 0;
            HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE = 0;
        }

        /// <summary>
        /// The key depends on both the tile and this instance's
        /// DMCNAEDCJNLKHPCALOEFGKPBEKOLOBCFOFKP field. The same tile can therefore give different
        /// keys if that field changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetTileKey(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI tile)
        {
            return tile.GAKBPDKMHEMMIONKAIKGGNPBDIILIFDMLBJE(DMCNAEDCJNLKHPCALOEFGKPBEKOLOBCFOFKP);
        }
        /// <summary>
        /// Takes no arguments and returns nothing. It only forwards to the static member on
        /// DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunInitializer() => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        /// <summary>
        /// Returns the constant true. NoInlining keeps it as a real call, so a branch on it, as in
        /// Destroy, is still made at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() => true;
        /// <summary>
        /// Returns the constant false. Like AlwaysTrue, it stays a real call because of NoInlining.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() => false;
        /// <summary>
        /// Math.Round with no mode rounds halves to the even neighbour: 2.5 becomes 2, 3.5 becomes
        /// 4, and -2.5 becomes -2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value) => Math.Round(value);
        /// <summary>
        /// Convert.ToInt32(double) also rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. It
        /// throws OverflowException for NaN or values outside the Int32 range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32Value(double value) => Convert.ToInt32(value);
        /// <summary>
        /// roomUser must be of the room-user type. Any other type throws InvalidCastException, and
        /// null throws when RoomId is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRoomId(object roomUser) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomUser).RoomId;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoom(object roomUser) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomUser).GetGameMap();
        /// <summary>
        /// x, y and z are passed in that order to the tile's three-argument member. z stays a
        /// double and is not rounded here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTileLocation(object tile, int x, int y, double z) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(x, y, z);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserInfo(object roomUser) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomUser).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
        /// <summary>
        /// Returns a double straight from the model's member, with no rounding. RoundValue or
        /// ToInt32Value can be applied afterwards if an integer is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHeight(object model) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)model).GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetTilePoint(object tile) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
        /// <summary>
        /// Casts handler, tile and roomUser separately. The three integers reach the handler in the
        /// same order they were given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeHandler(object handler, int first, int second, int third, object tile, object roomUser) => ((IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF)handler).INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP(first, second, third, (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile, (LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomUser);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckTile(object tile) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).PIEEOGOMMJGJPICGKFHIJCBBCIEDLBILNGFD();
        /// <summary>
        /// map and tile are both cast before the call. point is a value-type Point and is passed as
        /// a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateMapTile(object map, object tile, Point point) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)map).HNDFBENBHIHMEJNGBMKFHAAJCFBKPOGJMHDO((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile, point);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHandlerState(object handler, bool value) => ((IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF)handler).LEEFOJMEFAJFLCJADCOBAMIPBHJNOGGJGBKK(value);
        /// <summary>
        /// Uses the non-generic IEnumerator, so it works with any enumerator object whatever its
        /// element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator) => ((IEnumerator)enumerator).MoveNext();
        /// <summary>
        /// Casting null to IDisposable gives null, so a null argument throws NullReferenceException
        /// when Dispose is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable) => ((IDisposable)disposable).Dispose();
        /// <summary>
        /// Returns whatever the map member gives for the point, typed as object. Callers must cast
        /// it back themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMapEntry(object map, Point point) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)map).NFDMHFPBDNOKHCKEOOGMNMNPAOBHPIDIALOJ(point);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionData(object session) => ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserValue(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).GetId();
        /// <summary>
        /// Writes an int through the same user type that GetUserValue reads from with GetId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserValue(object user, int value) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).NMEAJODLCBKHDIJGELBKAMCJHHKBAOIGNANN(value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMapData(object map) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)map).EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetUserFlag(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).KLLCOINIPCMIMIKCDLEDJAFCCCHCABIAKPPH();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetFlag(object target) => ((KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD)target).MOKCHGCLOKGGAEKJLLPFJCOCGJNMENOKBDEJ();
        /// <summary>
        /// Forwards to the same tile member that ProcessTilesInRange and Destroy use to decide
        /// which tiles to skip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetTileState(object tile) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserCount(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).OFKPJJGFMPAJJEFJMEFGOJLJNKIIAJBDOIAO();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModelData(object model) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)model).HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC();
        /// <summary>
        /// The two flags reach the model member in the order given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetModelFlags(object model, bool first, bool second) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)model).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(first, second);
        /// <summary>
        /// composer must be of the message type expected by SendMessage, or the cast throws before
        /// anything is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendComposer(object session, object composer) => ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        /// <summary>
        /// Both text arguments are cast to string. A null passes through as a null string, but any
        /// non-string object throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTileStrings(object tile, object first, object second) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).CNIIBLABNCGAODECBKCIGKEDGCPMPNNHGJPI((string)first, (string)second);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListValue(object target) => ((BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI)target).KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserObject(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEffectId(object effects) => ((JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG)effects).JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetDisableForcedEffects(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).DisableForcedEffects;
        /// <summary>
        /// Static and argument-free. ProcessTilesInRange calls it once per matching tile and casts
        /// the result to the environment type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnvironment() => HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserNumber(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshUser(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).LFFJIELNDKOILHHDKEJIIDFPPKDCJEKNMNBP();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserEntity(object roomUser) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomUser).NHOGKPNPBGIACDFEPBDCPCBANCLIOEPJJJJM();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserEntry(object roomUser) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomUser).EBIPFKAJEIJMLAHAFFOHADAOIMNENJACOJPN();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEffectValue(object effects, int value) => ((JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG)effects).NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEffectSecondary(object effects, int value) => ((JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG)effects).MEOMKFKMPOHKLOJINILEEAKECAONHBOGHHFB(value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRoomUserValue(object roomUser, int value) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomUser).DJGIIIOIHLHEBDMBPGEHLGLHPHPHBJNNCHPD(value);
        /// <summary>
        /// Calls the two-integer overload of the same tile member that SetTilePoint calls with a
        /// Point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTileCoordinates(object tile, int x, int y) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(x, y);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetTile(object tile) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).CDJKEHDOGIFLKOBJIPHKFBEIJIDCOKMGMJCO();
        /// <summary>
        /// id is passed unchanged and the result comes back as object, so callers must cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntryById(object source, int id) => ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)source).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(id);
        /// <summary>
        /// Passes the tile to the model's OnUserStep.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveTileFromModel(object model, object tile) => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)model).OnUserStep((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTileOwner(object tile) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).GetClient();
        /// <summary>
        /// Calls the same member name as SetEffectValue, but on the tile type rather than the
        /// effects type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTileValue(object tile, int value) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(value);
        /// <summary>
        /// Returns a Point built by the map from x and y. The result is a value copy, so changing
        /// it does not affect the map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetMapPoint(object map, int x, int y) => ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)map).EJBAEJLGEMFNPHCCFENAPMOOKHGPELAIKMAE(x, y);
        /// <summary>
        /// The Point overload of the member that SetTileCoordinates calls with separate integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTilePoint(object tile, Point point) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(point);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateUser(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).FNJJPJJCHPBFMBFPNPOJGLBGHAKPNIPHMBCE();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DestroyTile(object tile) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN();
        /// <summary>
        /// message is cast to string before the static call. A non-string argument throws
        /// InvalidCastException before anything is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteMessage(object message) => AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.LDIFNPKENCAHDBLCKKIECJFCIPDNFMDBMGEF((string)message);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshTile(object tile) => ((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile).DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasTile(object roomUser, object tile) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomUser).HBCCNEPBKECNLEJDBOLOIBNODHDBBAPIFGLP((BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)tile);
        /// <summary>
        /// string.ToLower() with no argument uses the current culture, so the result can vary with
        /// the thread's culture. A null argument throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text) => ((string)text).ToLower();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManagerObject(object environment) => ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)environment).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
        /// <summary>
        /// first and second reach the target's member in the order given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPairValue(object target, int first, int second) => ((IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)target).JFBMCOECBDGLDBHAGIJKKGHBAOLFICNFLLLM(first, second);
        /// <summary>
        /// Returns the user's member value typed as object. As with the other getters, the caller
        /// must cast it to use it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserDetail(object user) => ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)user).NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
    }
}
