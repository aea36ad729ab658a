/*
 * Applies and removes a grid item's effects cell by cell and answers per-cell queries. The first
 * public pair optionally runs an interaction picked by the item's type code. For each covered cell
 * it then calls PIDMNFFJDBMMPHMMAGKBAGJCDBLIMKIALHHH, resets the cell and calls
 * BBMILLDBMEEFAKDPOJAFBPHENLPLIPHBDCJK once per occupant. The second pair skips items failing
 * PPPBDNGDDHLAFFIJEBADFENANKEPNMKOLBLI and optionally runs a type-picked call. It then makes two
 * passes over the covered cells. The remaining methods test a single cell by its x and y
 * coordinates.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Drawing;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH;
using CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC;
using PNDNDCDPENCLDDDMAGJLELOCJDGFOMGHNNBG;
using EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC
    {
        /// <summary>
        /// Routes the item to exactly one handler on AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE by its
        /// type code, passing either the item or its LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO id; any
        /// code not listed does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EIKFJKADIHODLFNEHNILGKICDDOOIBLKNKLO(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            switch (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)
            {
            case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)94:
                this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GEIJFFDHNCCOHKEGONCMKEBDGAHJOKBIGCPB().OJIFPMPAOBOOGAAAIHIBOBCHCPKFBCCDGOED(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                break;
            case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)81:
                axe(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.MMKCELOHFDNINLJINLDEKFMIBLLEIDJBLJIM(), item);
                break;
            case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)44:
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA(), item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                break;
            case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)55:
                axi(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PMGDGNDCEELKCDLLBJKDKFIHEGKLHHLDIFCN(), item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                break;
            case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)49:
            // Codes 49 and 86 share one handler.
            case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)86:
                ((BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ)awb(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).KIFAPGBBLHCIGFIALPDEIPLLKGKEIGDAOEKG(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                break;
            case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)95:
                axj(awc(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                break;
            case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)98:
                ((DBFHEPOPONBOPKMDNIOBHLCMKKENDINEJCFE)awc(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).OFCBJEFILCEDLCBGIDDPEEEJGIPJPNCLNFAA(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                break;
            }
        }

        /// <summary>
        /// Returns false only for a null item, with nothing done; otherwise it always returns true,
        /// since no step below reports failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, bool runInteraction)
        {
            bool flag = false;
            if (item != null)
            {
                // The type-based interaction runs before any cell is touched, so its handler sees
                // the cells as they were before this call.
                if (runInteraction)
                {
                    this.EIKFJKADIHODLFNEHNILGKICDDOOIBLKNKLO(item);
                }
                if (awd(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE))
                {
                    ((BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ)awb(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).OLPCCEFDNPBBFMFOEJIGDGJHEHJBLEOJEOGJ(item);
                }
                // The id list lives outside the point loop and is shared across all cells. An
                // occupant found on several cells is therefore handled only at the first one.
                // Example: cells (2,3) and (2,4) both hold an object with id 7;
                // BBMILLDBMEEFAKDPOJAFBPHENLPLIPHBDCJK runs for it at (2,3) and is skipped at
                // (2,4).
                List<int> listHandledObjects = new List<int>(1);
                using (IEnumerator<Point> enumerator = item.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP().GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Point point = enumerator.Current;
                        // Per cell the order is: PIDMNFFJDBMMPHMMAGKBAGJCDBLIMKIALHHH, then
                        // SetDefaultValue, then occupant handling, so occupants are processed
                        // after the cell has been reset.
                        this.PIDMNFFJDBMMPHMMAGKBAGJCDBLIMKIALHHH(item, point);
                        this.SetDefaultValue(point.X, point.Y);
                        foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF current in this.IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(point))
                        {
                            // Duplicates are detected by the LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO
                            // value, not by reference, so distinct objects with equal ids count as
                            // one. List.Contains is a linear scan, which stays cheap while few
                            // occupants are involved.
                            if (!listHandledObjects.Contains(current.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                            {
                                this.BBMILLDBMEEFAKDPOJAFBPHENLPLIPHBDCJK(current, point);
                                listHandledObjects.Add(current.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                            }
                        }
                    }
                }
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Shorthand that always runs the type-based interaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            return this.GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE(item, true);
        }

        /// <summary>
        /// Returns true at once, doing nothing, when the item fails
        /// PPPBDNGDDHLAFFIJEBADFENANKEPNMKOLBLI. Otherwise it returns the result of the per-cell
        /// pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MGIEIJAPLNOJPLEALEHNHINFAOHNDICCICHF(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, bool runInteraction, bool updateClients = true)
        {
            if (!item.PPPBDNGDDHLAFFIJEBADFENANKEPNMKOLBLI())
            {
                return true;
            }
            if (runInteraction)
            {
                // CPONBMFKDEMEIDMEDBKOOJGEKJCBKILKLADM runs first, then one type-specific action.
                this.CPONBMFKDEMEIDMEDBKOOJGEKJCBKILKLADM(item);
                // Four groups of six codes reach the object from awe. Three groups call
                // AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL with modes 3, 1 or 4, and one calls
                // RemoveItem with mode 2. Codes 98 and 158 have their own targets, and any other
                // code adds nothing.
                switch (((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)avw(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)
                {
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)45:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)51:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)82:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)87:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)91:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)97:
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(awe(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item, (IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP)3);
                    break;
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)46:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)52:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)83:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)88:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)92:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)99:
                    ((LFDKBLBBILFLPPKBMADMOGCPOHKILNPODEEK)awe(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).RemoveItem(item, (IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP)2);
                    break;
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)47:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)53:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)84:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)89:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)93:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)100:
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(awe(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item, (IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP)1);
                    break;
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)48:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)54:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)85:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)90:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)96:
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)102:
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(awe(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item, (IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP)4);
                    break;
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)98:
                    axf(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GEIJFFDHNCCOHKEGONCMKEBDGAHJOKBIGCPB(), item);
                    break;
                case (FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)158:
                    // Unlike the other branches, this overload takes the item's id as well as the
                    // item itself.
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(awf(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
                    break;
                }
            }
            // The first pass calls APBJMCEJJIALFMNIEHIDILBGHOMNBOAGPDJC on every covered cell
            // before any cell reaches the second pass.
            using (IEnumerator<Point> enumerator = item.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP().GetEnumerator())
                while (enumerator.MoveNext())
                {
                    Point point = enumerator.Current;
                    this.APBJMCEJJIALFMNIEHIDILBGHOMNBOAGPDJC(item, new Point(point.X, point.Y));
                }
            // With no covered cells the second loop never runs and the method returns true.
            bool flag = true;
            using (IEnumerator<Point> enumerator = item.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP().GetEnumerator())
                while (enumerator.MoveNext())
                {
                    Point point = enumerator.Current;
                    // Stops at the first cell for which BBMILLDBMEEFAKDPOJAFBPHENLPLIPHBDCJK
                    // returns false. Later cells are not visited, and that false becomes the
                    // result. FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP is called again here, so both
                    // passes rely on it yielding the same cells.
                    flag = this.BBMILLDBMEEFAKDPOJAFBPHENLPLIPHBDCJK(item, point);
                    if (!flag)
                    {
                        break;
                    }
                }
            return flag;
        }

        /// <summary>
        /// Checks run in a fixed order, and the first decisive one wins. A failed
        /// JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC check gives false even when ignoreOccupants is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK(int x, int y, bool ignoreOccupants)
        {
            if (!this.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x, y, false))
            {
                return false;
            }
            if (ignoreOccupants)
            {
                return true;
            }
            // Example: with ignoreOccupants false and aww returning 0 for (4,5), the result is
            // false before the field or AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK is consulted.
            if (aww(IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN(), x, y) == 0)
            {
                return false;
            }
            // A nonzero LEEFGNGMEEPBFAPPBOFNJCDJHMFOHLPFPDLO skips the final
            // AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK test.
            if (this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.LEEFGNGMEEPBFAPPBOFNJCDJHMFOHLPFPDLO != 0)
            {
                return true;
            }
            // Reached only when the field is zero, so the answer is the inverse of
            // AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK for this cell.
            return !this.AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(x, y);
        }

        /// <summary>
        /// True when the value at [x, y] in the grid from NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN is
        /// anything other than zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NOGNIMNFANFHGKDICJOOANCPLPIKFGDGIGEK(int x, int y)
        {
            return this.NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN()[x, y] != 0;
        }

        /// <summary>
        /// Shorthand that always runs the interaction step and passes updateClients through
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MGIEIJAPLNOJPLEALEHNHINFAOHNDICCICHF(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, bool updateClients = true)
        {
            return this.MGIEIJAPLNOJPLEALEHNHINFAOHNDICCICHF(item, true, updateClients);
        }
    }
}
