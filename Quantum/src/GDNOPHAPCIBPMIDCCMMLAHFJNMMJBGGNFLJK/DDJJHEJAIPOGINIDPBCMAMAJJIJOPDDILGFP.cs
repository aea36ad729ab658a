/*
 * Moves a set of chosen furniture items, on request, to a tile picked at random from each item's
 * candidate list, preferring tiles that do not bring the item closer to the user nearest to it. A
 * loader reads the chosen item ids and a delay from a reader object. The trigger method records a
 * pending request. When the delay is not positive it runs the move at once; otherwise it only
 * copies the delay into the tick counter. The move method consumes the pending flag, throttles
 * itself with a timestamp, checks each target tile against the map, stacked furniture and users,
 * updates the item through the room's item manager, and sends all collected updates to the room in
 * one message.
 */
using System.Collections.Generic;
using System.Drawing; // Required for Point
using System.Linq;
using System.Runtime.CompilerServices;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Collections.Concurrent;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    internal class DDJJHEJAIPOGINIDPBCMAMAJJIJOPDDILGFP : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF wiredItem;
        /// <summary>
        /// Keyed by each item's LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value, so an id listed twice
        /// in the input is stored once, because TryAdd ignores duplicate keys.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> selectedItems;
        private string stringData;
        private bool boolData;
        /// <summary>
        /// Set by the trigger method and cleared by the move method before its throttle check, so
        /// each request allows at most one move pass.
        /// </summary>
        private bool requested;
        /// <summary>
        /// Follows the delay: the delay setter and the trigger both copy delay into it, and nothing
        /// in this class decrements it.
        /// </summary>
        private int tickCount;
        private string itemsData;
        private int delay;
        /// <summary>
        /// Earliest timestamp at which the move method may run again; it starts at 0, so the first
        /// call is not throttled.
        /// </summary>
        private double nextRunTime;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() => this.room;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) => this.room = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() => this.wiredItem;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) => this.wiredItem = e;
        /// <summary>
        /// Returns a fixed effect kind that does not depend on instance state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() => HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectMoveFurniFromNearestUser;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() => false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() => true;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() => this.selectedItems;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) => this.selectedItems = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() => this.stringData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) => this.stringData = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() => this.boolData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) => this.boolData = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() => this.delay;
        /// <summary>
        /// Setting the delay also resets tickCount to the same value, which keeps the two in step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
        {
            this.delay = e;
            this.BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA() => this.requested;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e) => this.requested = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII() => this.tickCount;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e) => this.tickCount = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() => this.itemsData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) => this.itemsData = e;

        /// <summary>
        /// Delay still has its default of 0 here, so tickCount starts at 0, and requested starts
        /// false, so the move method does nothing until a trigger arrives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DDJJHEJAIPOGINIDPBCMAMAJJIJOPDDILGFP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            this.KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
            this.BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
            this.FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
            this.BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(this.MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
            this.AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // The first int and the string are read only to advance the reader, and their values
            // are discarded.
            e.PopInt();
            e.PopString();
            // Clearing first makes each load replace the previous selection instead of merging
            // into it.
            this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            int count = e.PopInt();
            for (int index = 0; index < count; ++index)
            {
                // Ids that the room's item lookup cannot resolve come back null and are skipped,
                // so the selection may hold fewer items than count.
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selectedItem = this.GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(e.PopInt());
                if (selectedItem != null)
                {
                    this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(selectedItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selectedItem);
                }
            }
            // The last int is the delay, and setting it through the setter also resets tickCount.
            this.OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(e.PopInt());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // With nothing selected the trigger reports failure and leaves requested untouched.
            if (this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count == 0)
                return false;
            // A delay of zero or less runs the move in this same call and returns its result; for
            // example, with delay 0 the request is set and then consumed at once by
            // FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD.
            if (this.MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0)
            {
                this.AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
                return this.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
            }
            // A positive delay only records the request and reloads tickCount, and no item moves
            // during this call.
            this.AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
            this.BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(this.MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            if (this.GetRoom() == null)
                return false;
            // Without a pending request nothing moves and the method returns false.
            if (!this.EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
                return false;
            // The flag is cleared before the throttle check. A request that arrives inside the 0.1
            // window is therefore dropped rather than deferred, and the method still returns true.
            this.AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
            if (this.nextRunTime > ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp())
                return true;
            // The next run is allowed 0.1 later in the units of GetUnixTimestamp; for example, a
            // run at 1000.00 blocks further runs until 1000.10.
            this.nextRunTime = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() + 0.1;
            List<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> updates = new List<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>(0);
            // The user list is fetched once and reused for the nearest-user search and for the
            // tile occupancy check.
            List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> users = this.GetRoom().GetRoomUserManager().ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL();
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selectedItem in this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values)
            {
                // Items that fail the item manager's id check are skipped entirely, including the
                // final call that receives posToCheckForChange.
                if (selectedItem != null && this.GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(selectedItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                {
                    List<Point> posArray = selectedItem.JEJLJHKODFFNIGMAFMNFADKLALHLLKKFBJGP();
                    List<Point> posToCheckForChange = selectedItem.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP();
                    // The first candidate is drawn uniformly from indexes 0 through Count-1.
                    Point newPos = posArray[Quantum.Core.Util.RandomUtil.NextInclusive(0, posArray.Count - 1)];
                    // Ordering users by the measure between their tile and the item's tile puts
                    // the closest user first, and FirstOrDefault gives null when the room has no
                    // users.
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI nearestUser = users.OrderBy(candidate => FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(selectedItem.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), candidate.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN())).FirstOrDefault();
                    if (nearestUser != null)
                    {
                        // A user more than 6 away lets the current tile stand. Otherwise a tile is
                        // kept only if it is at least as far from the user as the item is now. For
                        // example, with the item 3 from the user, a tile at 2 is removed and
                        // another is drawn, while a tile at 3 or 4 is kept. If every tile is
                        // rejected, newPos stays on the last rejected tile.
                        while (true)
                        {
                            int distance = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(selectedItem.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), nearestUser.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN());
                            if (distance > 6 || FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(newPos, nearestUser.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()) >= distance)
                                break;
                            posArray.Remove(newPos);
                            if (posArray.Count == 0)
                                break;
                            newPos = posArray[Quantum.Core.Util.RandomUtil.NextInclusive(0, posArray.Count - 1)];
                        }
                    }
                    // The map check on the target tile gates placement; when it fails, the item's
                    // ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO collection is cleared instead.
                    if (this.GetRoom().GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(newPos.X, newPos.Y, true))
                    {
                        // The starting height is the map's value at the tile, and items already on
                        // that tile can raise it.
                        double newHeight = this.GetRoom().GetGameMap().MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(newPos.X, newPos.Y);
                        bool canMove = true;
                        foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF other in this.GetRoom().GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(newPos))
                        {
                            // The moving item itself is ignored, so it cannot block its own
                            // target.
                            if (other == null || other.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == selectedItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)
                                continue;
                            // An item missing either flag on its data blocks the move. Otherwise
                            // the highest CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD value on the tile
                            // becomes the new height; for example, a map height of 0.0 with items
                            // at 1.0 and 1.5 gives 1.5.
                            if (!other.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().LJLCAPHCFKMGMBLAFKEKGBCKJIDININAKFIJ || !other.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().CLJAFDJEFBFPMGMELPPCDFGHKHGDGKIJKMBC)
                            {
                                canMove = false;
                                break;
                            }
                            if (other.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD() > newHeight)
                                newHeight = other.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD();
                        }
                        foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in users)
                        {
                            // Only users with both flags set count as occupying a tile.
                            if (user == null || !user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK || !user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL)
                                continue;
                            // A user standing exactly on the target tile blocks the move.
                            if (user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB == newPos.X && user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC == newPos.Y)
                            {
                                canMove = false;
                                break;
                            }
                        }
                        // A move happens only when it is allowed and the tile differs from the
                        // current one; a blocked or unchanged move clears
                        // ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO instead.
                        if (canMove && newPos != selectedItem.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN())
                        {
                            // The update records the new tile and height for the client message,
                            // and the item manager call then applies the same tile and height to
                            // the item.
                            updates.Add(new BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD(selectedItem.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), selectedItem.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), selectedItem.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF(), newPos.X, newPos.Y, newHeight, 0, 0, selectedItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO));
                            this.GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(selectedItem, newPos.X, newPos.Y, newHeight);
                        }
                        else if (selectedItem.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO != null && selectedItem.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO.Count > 0)
                            selectedItem.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO.Clear();
                    }
                    else if (selectedItem.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO != null && selectedItem.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO.Count > 0)
                        selectedItem.ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO.Clear();
                    ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)this.GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF()).ALOHDCKFCBMOPHJINOLKADOLFNKOMJAOKKCD(this.GetRoom(), selectedItem, posToCheckForChange);
                }
            }
            // The message is sent once per pass even when empty, and the method returns true
            // whenever a pass runs, whether or not anything moved.
            this.GetRoom().SendMessage((ICollection<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>)updates);
            return true;
        }
    }
}
