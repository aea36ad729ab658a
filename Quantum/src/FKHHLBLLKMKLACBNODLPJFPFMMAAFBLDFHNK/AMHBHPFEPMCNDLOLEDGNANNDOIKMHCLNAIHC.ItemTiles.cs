/*
 * Keeps per-cell tile data for the room in AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE up to date from
 * placed items, plus an index from coordinates to item ids. BBMILLDBMEEFAKDPOJAFBPHENLPLIPHBDCJK
 * bounds-checks a coordinate. If the item clears the value already stored for the cell, it
 * rewrites the GLEFKMJAKADKMGPPGIMALDPPGAHEAAHNDPNP grid and two code grids,
 * NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN() and IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN(), from the
 * item's interaction type and flags. APBJMCEJJIALFMNIEHIDILBGHOMNBOAGPDJC,
 * PIDMNFFJDBMMPHMMAGKBAGJCDBLIMKIALHHH and the two IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB overloads
 * add, remove and look up item ids in KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP, keyed by Point.
 * CPONBMFKDEMEIDMEDBKOOJGEKJCBKILKLADM hands an item to the room component that matches its
 * interaction type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC
    {
        /// <summary>
        /// Returns false without writing any grid when coord is past the far edge, and also returns
        /// false when an exception is thrown. Otherwise it returns true, even when the item failed
        /// the comparison below and only the Snowboard step could run. Example: with
        /// KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE equal to 10, an X of 9 passes and an X of 10 is
        /// rejected. Negative coordinates are not checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool BBMILLDBMEEFAKDPOJAFBPHENLPLIPHBDCJK(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, Point coord)
        {
            try
            {
                // Before returning false, the out-of-range case passes the map object to avt and
                // calls BIBLILBMCLLKMDEKBAFOGGKBIDDDDPGALAKK with true; the Y check below does the
                // same with avu.
                if (coord.X > EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE - 1)
                {
                    avt(EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB());
                    BIBLILBMCLLKMDEKBAFOGGKBIDDDDPGALAKK(true);
                    return false;
                }

                if (coord.Y > EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH - 1)
                {
                    avu(EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB());
                    BIBLILBMCLLKMDEKBAFOGGKBIDDDDPGALAKK(true);
                    return false;
                }

                // The grids change only when the stored value at the cell is at most
                // item.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD(). The new stored value is avv(item)
                // minus the CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP entry at [avo(item),
                // JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()], so 5 minus 2 stores 3.
                if (awv(GLEFKMJAKADKMGPPGIMALDPPGAHEAAHNDPNP, coord.X, coord.Y) <= item.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD())
                {
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(GLEFKMJAKADKMGPPGIMALDPPGAHEAAHNDPNP, coord.X, coord.Y, avv(item) - EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP[avo(item), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()]);

                    // Chooses the NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN() code by type: Pool 1,
                    // NormalSkates 2, IceSkates 3, LowPool 4, HalloweenPool 5, and any unlisted
                    // type 0. Tent writes 1 into DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD instead.
                    // Tent, Treadmill, CrossTrainer and Snowboard leave the
                    // NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN() code unchanged.
                    switch (((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)avw(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)
                    {
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Tent:
                            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD, coord.X, coord.Y, 1);
                            break;
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Pool:
                            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN(), coord.X, coord.Y, 1);
                            break;
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.NormalSkates:
                            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN(), coord.X, coord.Y, 2);
                            break;
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.IceSkates:
                            NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN()[coord.X, coord.Y] = 3;
                            break;
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.LowPool:
                            NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN()[coord.X, coord.Y] = 4;
                            break;
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.HalloweenPool:
                            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN(), coord.X, coord.Y, 5);
                            break;
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Treadmill:
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.CrossTrainer:
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Snowboard:
                            break;
                        default:
                            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN(), coord.X, coord.Y, 0);
                            break;
                    }

                    // The IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN() code is chosen by the first
                    // matching branch. The first two branches and the last one keep a cell that
                    // already holds 3, so a Carpet placed where a Bed set 3 stays 3. Only the Bed
                    // branch writes 3, and the last branch resets to 0.
                    if (((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)avw(item)).LJLCAPHCFKMGMBLAFKEKGBCKJIDININAKFIJ ||
                        ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)avw(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Carpet ||
                        ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)avw(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Pressurepad ||
                        item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Bridge)
                    {
                        if (IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[coord.X, coord.Y] != 3)
                            IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[coord.X, coord.Y] = 1;

                        // In rooms whose GIKBJJDIFJMGHPEBENMGLOPEIECIMMPOOEEA contains
                        // "snowb_room", items in this branch also write 7 into
                        // NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN(), replacing the code the switch
                        // chose.
                        if (AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GIKBJJDIFJMGHPEBENMGLOPEIECIMMPOOEEA.Contains("snowb_room"))
                            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN(), coord.X, coord.Y, 7);
                    }
                    else if (axa(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, "1") &&
                             (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.HcGate ||
                              ((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)avw(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Gate))
                    {
                        // Gate and HcGate items reach this branch only when axa returns true for
                        // HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO and "1"; the cell then becomes 1
                        // unless it holds 3.
                        if (IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[coord.X, coord.Y] != 3)
                            IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[coord.X, coord.Y] = 1;
                    }
                    else if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL ||
                             item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Bed ||
                             item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Mattress)
                    {
                        // Unlike the other branches, this one writes 3 whatever the cell held
                        // before.
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN(), coord.X, coord.Y, 3);
                    }
                    else if (IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[coord.X, coord.Y] != 3)
                    {
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN(), coord.X, coord.Y, 0);
                    }
                }

                // This sits outside the comparison block, so a Snowboard item writes 7 even when
                // it failed the GLEFKMJAKADKMGPPGIMALDPPGAHEAAHNDPNP check.
                if (((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)avw(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Snowboard)
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN(), coord.X, coord.Y, 7);
            }
            catch (Exception ex)
            {
                // Builds a message from the RoomId and the exception and passes it through avx to
                // avy. Grid cells written before the failure keep their new values.
                avy(avx(new object[] { "Error during map generation for room ", AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId, ". Exception: ", ex }));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Records the item's LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO id under coord; an id already
        /// listed at that coordinate is not added twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void APBJMCEJJIALFMNIEHIDILBGHOMNBOAGPDJC(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, Point coord)
        {
            if (KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP.TryGetValue(coord, out List<int> ids))
            {
                if (!ids.Contains(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                {
                    ids.Add(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP[coord] = ids;
                }
            }
            else
            {
                // A coordinate without an entry starts a one-element list.
                ids = new List<int>(1) { item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO };
                KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP.TryAdd(coord, ids);
            }
        }

        /// <summary>
        /// Resolves the ids stored at (x, y) through CEEMHJIBPDPDLOAICHLPJAPIFIFPBJCMOAMC. A
        /// coordinate with no entry returns the KLNLAOOJANGKNFIKBALPCOLKIHMEKICICIKD field rather
        /// than a new list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(int x, int y)
            => KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP.TryGetValue(new Point(x, y),
                out List<int> ids)
                ? CEEMHJIBPDPDLOAICHLPJAPIFIFPBJCMOAMC(ids)
                : KLNLAOOJANGKNFIKBALPCOLKIHMEKICICIKD;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(Point coord)
            => IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(coord.X, coord.Y);

        /// <summary>
        /// Returns false only when the index is null or coord has no entry, and true otherwise,
        /// even if the id was not in the list. A list emptied here stays in the index, so a later
        /// lookup at coord still finds an entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PIDMNFFJDBMMPHMMAGKBAGJCDBLIMKIALHHH(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, Point coord)
        {
            if (KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP == null)
                return false;

            if (!KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP.TryGetValue(coord, out List<int> ids))
                return false;

            ids.Remove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            return true;
        }

        /// <summary>
        /// Forwards the item to the room component that handles its interaction type; any type
        /// without a case here is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CPONBMFKDEMEIDMEDBKOOJGEKJCBKILKLADM(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            switch (((FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)avw(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)
            {
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiTeleport:
                {
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(avz(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item,
                        item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    break;
                }
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeTile:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeBlock:
                {
                    ((JFEIBJLDKDFHGGAENEKEMNHDLFEIDBILAAEH.BPJPHCKAMMOCJIPNBJPMLCKOMIPCJJPFEJCJ)awb(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE))
                        .MCIGOLJLPMBMHGLEKDMINCHHPGAKMILEMLJK(item);
                    break;
                }
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Gate:
                {
                    // A Gate first has ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(10, false) called on
                    // the item itself, then goes to axb together with
                    // PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().
                    item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(10, false);
                    axb(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO(), item);
                    break;
                }
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiFloor:
                {
                    ((INHGCBEDHDOEHNIODNOLNKDLONBGFAADNMJF)awa(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).ELFMIIGNMKNCGAFBCOFGCEPLKILKHPOJPOBG(
                        item, item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    break;
                }
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Roller:
                {
                    AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.MMKCELOHFDNINLJINLDEKFMIBLLEIDJBLJIM().EFCMFGNDEAAKKMNKCFEIDJBLKCLHMFNFCICO(item);
                    break;
                }
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballCounter:
                {
                    // FootballCounter and Football both use the object from
                    // GEIJFFDHNCCOHKEGONCMKEBDGAHJOKBIGCPB(): the counter goes through axc, and
                    // the ball through that object's NIIENHBGNHONMADKLLOHDPEIJLJEIOBEKBLD.
                    axc(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GEIJFFDHNCCOHKEGONCMKEBDGAHJOKBIGCPB(), item);
                    break;
                }
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Teleport:
                {
                    axd(awc(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item);
                    break;
                }
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Football:
                {
                    AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GEIJFFDHNCCOHKEGONCMKEBDGAHJOKBIGCPB()
                        .NIIENHBGNHONMADKLLOHDPEIJLJEIOBEKBLD(item);
                    break;
                }
            }
        }
    }
}
