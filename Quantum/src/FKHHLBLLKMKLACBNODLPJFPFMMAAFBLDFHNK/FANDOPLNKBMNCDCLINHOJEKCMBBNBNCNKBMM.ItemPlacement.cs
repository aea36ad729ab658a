/*
 * Checks and applies a floor item's first placement, move or rotation in a room, returning false
 * when a placement rule rejects it and true once it is applied. The single method tests the anchor
 * tile and then the rotated footprint, then scans items already on those tiles. It then works out
 * the placement height and writes rotation, position and height onto the item. New items go into
 * LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE keyed by LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, while moved
 * items are refreshed in place. The flags onRoll, ignoreChecks and heightMode relax or replace
 * specific checks.
 */
namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM
    {
        /// <summary>
        /// newItem selects first placement over a move. onRoll skips the occupancy and stacking
        /// checks. sendMessage gates the room broadcast, and updateUsers forces the user manager
        /// flag. ignoreChecks waives several tile tests. heightMode -1 lets the session's fixed
        /// height apply. NoInlining keeps this method out of its callers' bodies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int newX, int newY, int newRot, bool newItem, bool onRoll, bool sendMessage, bool updateUsers = false, bool ignoreChecks = false, int heightMode = 0)
        {
            // The context carries the item so the predicate passed to Any below can compare each
            // tile item against it.
            CJMKLCNIALFCNGOGDINMGCGNAKFEOGDDEAHJ context = new CJMKLCNIALFCNGOGDINMGCGNAKFEOGDDEAHJ();
            context.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF = item;
            // Stays false for new items. Once it is set, every later rejection makes a follow-up
            // call on the item before returning false.
            bool notify = false;
            // Rejection here happens before any state is read or changed.
            if (bch(item))
            {
                return false;
            }

            // Items on the anchor tile; reused below as the seed of itemsNew.
            List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> roomItems = KHANGLPCLHNEHIMDJGLONNMMGJFFCNCMILMA(newX, newY);
            // A SINGLE_STACK item is refused if any item on the anchor tile matches the context
            // predicate.
            if (((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bbt(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.SINGLE_STACK && roomItems.Any(context.KGKGILDAOBGJDJLCNJMGJOFNBDIGCFAADAFE))
            {
                return false;
            }

            if (!newItem)
            {
                // Only an item already in the room makes this call. Its result decides whether
                // later rejections make the matching follow-up call.
                notify = ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE(item);
            }

            // The anchor fails outright when JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC is false. It
            // also fails when AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL holds, unless
            // ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL or ignoreChecks is set.
            if (!AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(newX, newY, false)
                || (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap(), newX, newY) && !((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bbt(item)).ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL && !ignoreChecks))
            {
                // This rejection pairs the earlier call with AJNNPIAMIEAMPECEPEINNNJDFAHGONOMBAJN
                // rather than bbi.
                if (notify)
                {
                    ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).AJNNPIAMIEAMPECEPEINNNJDFAHGONOMBAJN(item);
                }

                return false;
            }

            // Applies only to a new item placed by a session whose NEOBNIJ flag is on and whose
            // HOMJFHG value equals the definition's LCHLOPF value. The item then takes the
            // session's GFIFNON value, and the requested rotation is replaced by the session's
            // NCGPIEC value.
            if (newItem && session != null && session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.NEOBNIJFJFGDHFJAPABNCBOMGABHAGKFOCLP && ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)bbz(session)).LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.HOMJFHGGKDAKJHHFCMNCNMOPHFEOCANLFNFH == ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bbt(item)).LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)
            {
                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.GFIFNONLMMELCOMBFFDGOKDBGADMCAGFJPHA;
                newRot = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)bbz(session)).LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.NCGPIECLNGDDGGFHJLGGLAFEBMPPMONNBLJA;
                HPLNAINDLMKBMKKABJFELHAHNBFGHMJMLPMM(item);
            }

            // Without KJJCOMM on the definition, only even rotations 0 to 8 are kept. For example,
            // 3 becomes 0 and 6 stays 6.
            if (!item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().KJJCOMMJKCKBNAABAIAFLKKNHEJMJFFGEJKF && newRot != 0 && newRot != 2 && newRot != 4 && newRot != 6 && newRot != 8)
            {
                newRot = 0;
            }

            // The footprint is built from the new anchor and rotation. Each tile in it is checked
            // below and handed to the position update.
            List<Quantum.Pathfinding.ThreeDCoord> tiles = AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.ANDOLKJMONKEGOMPANPOKLDOFNLINEDFPEHL(item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI, ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bbt(item)).IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM, newX, newY, newRot, false);
            if (!newItem)
            {
                // For a move, the same helper runs with the current x, bbx(item), the current
                // rotation and true; its returned list is not kept.
                AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.ANDOLKJMONKEGOMPANPOKLDOFNLINEDFPEHL(((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bbt(item)).EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI, ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bbt(item)).IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM, item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), bbx(item), item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI, true);
            }

            // Starting height is the grid value at the anchor. Stacking or session settings below
            // may replace it.
            double placedHeight = ((KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD)bck(bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE))).CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP[newX, newY];
            // A tile passes only if JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC is true and either
            // AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL is false or the flag or ignoreChecks is set.
            // Any other tile rejects the whole placement.
            foreach (Quantum.Pathfinding.ThreeDCoord t in tiles)
            {
                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(t.X, t.Y, false))
                {
                    if (!AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), t.X, t.Y) || item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL || ignoreChecks)
                    {
                        continue;
                    }
                }

                if (notify)
                {
                    bbi(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap(), item);
                }

                return false;
            }

            // Items carried by a roller skip all the grid and occupancy checks in this block.
            if (!onRoll)
            {
                // A nonzero bdj grid value at the anchor rejects, unless
                // ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL or ignoreChecks is set.
                if ((int)bdj(((KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD)bck(bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE))).CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA, newX, newY) != 0 && !item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL && !ignoreChecks)
                {
                    if (notify)
                    {
                        bbi(bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item);
                    }

                    return false;
                }

                // Applies the same nonzero grid test to every footprint tile, with the same
                // exemptions.
                foreach (Quantum.Pathfinding.ThreeDCoord t in tiles)
                {
                    if ((int)bdj(((KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD)bck(bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE))).CAHDFGEBPJOJHCEHLKCAMJBNHOFJANBGIFMA, t.X, t.Y) == 0)
                    {
                        continue;
                    }

                    if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL || ignoreChecks)
                    {
                        continue;
                    }

                    if (notify)
                    {
                        bbi(bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item);
                    }

                    return false;
                }

                // Items that are neither ADNP-flagged nor DIJIHJEBGBABIEFNNKENLMPILLAJCPHPABCK()
                // are refused when any footprint tile satisfies
                // AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK.
                if (!item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL && !item.DIJIHJEBGBABIEFNNKENLMPILLAJCPHPABCK() && !ignoreChecks)
                {
                    foreach (Quantum.Pathfinding.ThreeDCoord t in tiles)
                    {
                        if (!((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(t.X, t.Y))
                        {
                            continue;
                        }

                        if (notify)
                        {
                            bbi(bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item);
                        }

                        return false;
                    }
                }
            }

            // Collects the anchor items plus every footprint tile's items. An item reported by
            // several tiles appears once per tile, and the loops below only reject or raise a
            // height, so repeats do not change the outcome.
            List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> itemsNew = new List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
            itemsNew.AddRange(roomItems);
            foreach (Quantum.Pathfinding.ThreeDCoord tileNew in tiles)
            {
                List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> itemsExtra = KHANGLPCLHNEHIMDJGLONNMMGJFFCNCMILMA(tileNew.X, tileNew.Y);
                if (itemsExtra == null)
                {
                    continue;
                }

                itemsNew.AddRange(itemsExtra);
            }

            // When not on a roller, any other item with a definition lacking CLJAFDJ rejects. Only
            // items whose definition sets CLJAFDJ may lie beneath. Nulls, the item itself (same
            // id) and items with a null definition are ignored.
            if (!onRoll)
            {
                foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF other in itemsNew)
                {
                    if (other == null)
                    {
                        continue;
                    }

                    if (other.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)
                    {
                        continue;
                    }

                    if (other.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() == null)
                    {
                        continue;
                    }

                    if (((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bbt(other)).CLJAFDJEFBFPMGMELPPCDFGHKHGDGKIJKMBC)
                    {
                        continue;
                    }

                    if (notify)
                    {
                        bbi(bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item);
                    }

                    return false;
                }
            }

            // True only for heightMode -1 with the session flag JDKHJOJ on and a positive KPNKGHP;
            // then the stacking scan is skipped.
            bool keepHeight = heightMode == -1 && session != null && session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.JDKHJOJIEAFEBCOOIPKFHEAOHBNJLMHPMPPO && session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.KPNKGHPFJJDCDFENNNMDJCIIGJMDNOLCMHIP > 0d;
            if (!keepHeight)
            {
                // Height rises to bcl(other) whenever CPOAEKG of another item exceeds the current
                // value. The first STACK_TOOL met sets the height to its GDDLPHA and stops the
                // scan, replacing any maximum already taken.
                foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF other in itemsNew)
                {
                    if (other.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)
                    {
                        continue;
                    }

                    if (other.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.STACK_TOOL)
                    {
                        placedHeight = other.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
                        break;
                    }

                    if (other.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD() > placedHeight)
                    {
                        placedHeight = bcl(other);
                    }
                }
            }

            // Whenever the session flag is on with heightMode -1, height becomes the grid value
            // plus KPNKGHP, overriding the scan. For example, grid 1.0 and 0.5 give 1.5; with 0
            // the scan ran but the plain grid value wins.
            if (heightMode == -1 && session != null && session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.JDKHJOJIEAFEBCOOIPKFHEAOHBNJLMHPMPPO)
            {
                placedHeight = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().CPFGDJMBOJLJMOCGDDEPJNBAEAFCKJNFCDFP[newX, newY] + session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK.KPNKGHPFJJDCDFENNNMDJCIIGJMDNOLCMHIP;
            }

            // Rotating in place at the same x and y, while BMIIHCH holds, keeps the item's current
            // height instead of any computed one.
            if (item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI != newRot && item.BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL() && item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() == newX && item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() == newY)
            {
                placedHeight = item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
            }

            // The old positions must be captured before the item is rewritten. They are taken only
            // for moves that change x, y or height; otherwise null is passed on.
            List<Point> cachedItemPos = null;
            if (!newItem && (item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() != newX || bbx(item) != newY || item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() != placedHeight))
            {
                cachedItemPos = item.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP();
            }

            // Rotation is set first so the item's stored rotation matches the footprint handed to
            // the position update.
            item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI = newRot;
            item.MHMEOALHOOIMICCBIIECLLBHLMPFMKIDHEBK(newX, newY, placedHeight, tiles);
            bbp(item, bbu(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE));
            if (newItem)
            {
                if (session != null)
                {
                    bdf(item.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB(), session, item);
                }

                // If the id is already present, the session is told and true is returned. Position
                // and bdf changes stay, but PendingUpdate handling, the broadcast, HDGH and bbi
                // are all skipped.
                if (!LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item))
                {
                    if (session != null)
                    {
                        bbj(session, "No se pudo añadir el furni, probablemente ya está en la Sala.");
                    }

                    return true;
                }

                // A queued update is flushed only after the item is in the collection, then
                // cleared so it runs once.
                if (item.PendingUpdate)
                {
                    HPLNAINDLMKBMKKABJFELHAHNBFGHMJMLPMM(item);
                    item.PendingUpdate = false;
                }

                // Only the first WALKING_TO item creates the room's FJBFLGF object, built from
                // that item's id; later ones leave it unchanged.
                if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.WALKING_TO)
                {
                    if (AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.FJBFLGFFMMMLNFKKNFPHHDKJPOKNKPKLOGLG == null)
                    {
                        AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.FJBFLGFFMMMLNFKKNFPHHDKJPOKNKPKLOGLG = new ECCFLJKKDGMEADKKAMOAJEPENFEDLNCFGEPN.FJBFLGFFMMMLNFKKNFPHHDKJPOKNKPKLOGLG(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    }
                }
                else if (item.DIJIHJEBGBABIEFNNKENLMPILLAJCPHPABCK())
                {
                    CCCCPKFCOEEHMNEKIGIGKENJADIJDPDPNPKM(true);
                }

                if (sendMessage)
                {
                    AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.KJGPHJMGBEOPOINPLJBEMOCGAIMCOOOFEGFC(item, AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), false);
                }

                HDGHLOIJAIICBNBCNPPNEKOLNIFHEGFMDCKG(item);
            }
            else
            {
                // A moved item is refreshed and then NFGKDDO gets its old positions, which are
                // null when only rotation changed. It is broadcast only when not on a roller and
                // sendMessage is set.
                HPLNAINDLMKBMKKABJFELHAHNBFGHMJMLPMM(item);
                NFGKDDOJMHPKCFFNNANKDPOBMBJCDODLLBLE(item, cachedItemPos);
                if (!onRoll && sendMessage)
                {
                    AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(item, AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG), false);
                }
            }

            // Runs on every successful path except the duplicate-id return.
            bbi(bcf(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), item);
            // The user manager flag is set when requested or when the definition has ADNPIOO.
            if (updateUsers || ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bbt(item)).ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL)
            {
                AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetRoomUserManager().BEICCGFMFEAHOHAMJOCFIFMCPKNLFIGEJPPF = true;
            }

            // Rollers and roller tracks register their id with the room after every successful
            // placement, including moves.
            if (((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bbt(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ROLLER_TRACK
                || ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)bbt(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.ROLLER)
            {
                AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.IIDPMLPKDBKAJEPCCEMJFFGKNOFINHEHKHEG(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            }

            return true;
        }
    }
}
