/*
 * Moves room objects one step toward or away from certain source entries each time the method
 * runs, and sends the resulting updates to the room. The method walks every non-null value of
 * LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE, and the source's FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB type
 * picks the behaviour. Type AALNMGNOKIFHNHCHMIFGMLGNMIOABGIPPJMD pulls eligible items and all room
 * users to the neighbouring tile nearest the source. Type CKELOEGIJHMEDFPMNBLEBGIAIOCKNCBACGFP
 * pushes room users only, to the neighbouring tile farthest from it. Each moved object has its own
 * countdown, which is decremented on every call and reset after it acts. Updates are gathered for
 * each source and sent in batches of 30.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM
    {
        /// <summary>
        /// Does nothing while
        /// AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD is set.
        /// Otherwise it runs one full pass over every source. NoInlining stops the JIT from
        /// inlining this method into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ABPPPHDOEDNODODBCJIPIEONHNJPPOCPIINK()
        {
            if (AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
            {
                return;
            }
            // A single try covers the whole pass. An exception skips all remaining sources, and
            // any updates already built for the failing source are never sent, because sending
            // happens only after both loops.
            try
            {
                foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF nn in LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values)
                {
                    // Null values are skipped. Every other value is treated as a source.
                    if (nn == null)
                    {
                        continue;
                    }
                    FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB gt = nn.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
                    switch (gt)
                    {
                        // Sources of this type, and of any type without its own case, do nothing.
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.HILOFBBOLKLGJDKPNBNKDEGDMIGHKKBLHFKL:
                        {
                            continue;
                        }
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.AALNMGNOKIFHNHCHMIFGMLGNMIOABGIPPJMD:
                        {
                            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE;
                            // The list is created fresh for each source, so updates from different
                            // sources are never sent together.
                            List<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> list = new List<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>(10);
                            // ToList copies the sequence before the loop starts, so the pass works
                            // over the items present at that moment.
                            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().JOOHPOBEIPNEBLJPKCNEMCGIIFPBEGJKHJOJ().ToList())
                            {
                                // The source is compared by reference so that it never moves
                                // itself.
                                if (ReferenceEquals(item, nn))
                                {
                                    continue;
                                }

                                FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB itemType = item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
                                switch (itemType)
                                {
                                    // Items of these three types are never pulled, and that
                                    // includes other sources of this same type.
                                    case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.AANPLLEEJNKBHHJHIKDLMEIAGGCMJDLCOPKN:
                                    case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.DBHCKIFHDOJFAFKIELENIBLACLDHCIJKIACL:
                                    case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.AALNMGNOKIFHNHCHMIFGMLGNMIOABGIPPJMD:
                                        continue;
                                }

                                // Items are also excluded by name: any name starting with "hole",
                                // or exactly "roombg_stars".
                                if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().CLKKDBIGPEEINODHMHLFJJOEIOCGHLKFDOEK.StartsWith("hole") || item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().CLKKDBIGPEEINODHMHLFJJOEIOCGHLKFDOEK == "roombg_stars")
                                {
                                    continue;
                                }

                                // The countdown controls how often an item acts. It acts only once
                                // the value drops to 0 or below. For example, a value of 3 means
                                // it acts on the third call from now.
                                item.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ -= 1;
                                if (item.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ > 0)
                                {
                                    continue;
                                }

                                // The search starts at the item's own tile with int.MaxValue. If
                                // no neighbour passes the JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC
                                // check, bestSquare stays on that tile and nothing moves. The
                                // strict < keeps the first of equally near neighbours, in
                                // DiagonalMovePoints order.
                                int minDistance = int.MaxValue;
                                Quantum.Pathfinding.GridPoint bestSquare = new Quantum.Pathfinding.GridPoint(item.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN());
                                foreach (Quantum.Pathfinding.GridPoint direction in Pathfinding.PathFinder.DiagonalMovePoints)
                                {
                                    Quantum.Pathfinding.GridPoint temp = new Quantum.Pathfinding.GridPoint(item.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()) + direction;
                                    if (!room.GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(temp.X, temp.GetY(), false))
                                    {
                                        continue;
                                    }
                                    // Squared distances keep the math in integers. For example, a
                                    // tile at (3,4) with the source at (0,0) scores 25.
                                    int distance = temp.DistanceSquared(new Quantum.Pathfinding.GridPoint(nn.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()));
                                    if (distance < minDistance)
                                    {
                                        minDistance = distance;
                                        bestSquare = temp;
                                    }
                                }

                                Point target = bestSquare.ToPoint();
                                // The old coordinates are read before
                                // CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM runs. The message pairs
                                // them with the height read from the item after that call.
                                int oldX = item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
                                int oldY = item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
                                double oldZ = item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();

                                // There is no move when the target is the item's own tile (no
                                // valid neighbour) or the source's tile.
                                if (target != item.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() && target != nn.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN())
                                {
                                    // An update is queued only when
                                    // CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM returns true.
                                    if (room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(item, target.X, target.Y, room.GetGameMap().CGAJLJGMBJJHMIMAANAHFHIOPHDKJHHAHIFN(target)))
                                    {
                                        list.Add(new BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD(oldX, oldY, oldZ, target.X, target.Y, item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF(), -1, -1, item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO));
                                    }
                                }

                                // The countdown is reset whether or not the item moved. The new
                                // value is the PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK result times
                                // 0.3, and Convert.ToInt32 rounds halves to even. A result of 10
                                // gives 3. A result of 0 gives 0, so the next call decrements to
                                // -1 and the item acts on every call.
                                item.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ = Convert.ToInt32(AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(nn.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), nn.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()) * 0.3);
                            }

                            // Users follow the same countdown and nearest-neighbour rules as
                            // items, but no type or name filter applies to them.
                            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in room.GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
                            {
                                user.MDLPHAIGLMPKKOJCEGCPGHPDBANDHOOFLBDF -= 1;
                                if (user.MDLPHAIGLMPKKOJCEGCPGHPDBANDHOOFLBDF > 0)
                                {
                                    continue;
                                }

                                int minDistance = int.MaxValue;
                                Quantum.Pathfinding.GridPoint bestSquare = new Quantum.Pathfinding.GridPoint(user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN());
                                foreach (Quantum.Pathfinding.GridPoint direction in Pathfinding.PathFinder.DiagonalMovePoints)
                                {
                                    Quantum.Pathfinding.GridPoint temp = new Quantum.Pathfinding.GridPoint(user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()) + direction;
                                    if (!room.GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(temp.X, temp.GetY(), false))
                                    {
                                        continue;
                                    }
                                    int distance = temp.DistanceSquared(new Quantum.Pathfinding.GridPoint(nn.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()));
                                    if (distance < minDistance)
                                    {
                                        minDistance = distance;
                                        bestSquare = temp;
                                    }
                                }

                                Point target = bestSquare.ToPoint();
                                if (target != user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() && target != nn.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN())
                                {
                                    // The order matters here. FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK
                                    // is saved and BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL is cleared
                                    // before GKPILAOEOFHNOJEAPEJDCNCFDJDHBHFBBAAK builds the
                                    // update. Afterwards the saved value is copied into
                                    // DFIJDIMDDCAIJKMCJPBICAAPJOCAFMENHLLN and
                                    // FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK is cleared.
                                    bool previous = user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK;
                                    user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL = false;
                                    list.Add(room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().GKPILAOEOFHNOJEAPEJDCNCFDJDHBHFBBAAK(user, target, -1, room.GetGameMap().CGAJLJGMBJJHMIMAANAHFHIOPHDKJHHAHIFN(target)));
                                    user.DFIJDIMDDCAIJKMCJPBICAAPJOCAFMENHLLN = previous;
                                    user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK = false;
                                }

                                // This uses the same 0.3 scaling, but reads the user's
                                // NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK and
                                // JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ fields instead of the
                                // position methods used for items.
                                user.MDLPHAIGLMPKKOJCEGCPGHPDBANDHOOFLBDF = Convert.ToInt32(AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(nn.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), nn.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) * 0.3);
                            }

                            // The list is sent in slices of at most 30. For example, 65 updates go
                            // out as 30, 30 and 5, and an empty list sends nothing. Each slice is
                            // a lazy query, enumerated once by Count and again by ToList.
                            int sent = 0;
                            while (sent < list.Count)
                            {
                                IEnumerable<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> chunk = list.Skip(sent).Take(30);
                                sent += chunk.Count();
                                room.SendMessage(chunk.ToList());
                            }
                            continue;
                        }
                        case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.CKELOEGIJHMEDFPMNBLEBGIAIOCKNCBACGFP:
                        {
                            // This case leaves items alone. Only users are moved, and each is
                            // pushed away from the source.
                            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE;
                            List<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> list = new List<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>(10);
                            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in room.GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
                            {
                                user.MDLPHAIGLMPKKOJCEGCPGHPDBANDHOOFLBDF -= 1;
                                if (user.MDLPHAIGLMPKKOJCEGCPGHPDBANDHOOFLBDF > 0)
                                {
                                    continue;
                                }

                                // Starting at int.MinValue lets any passing neighbour win. The <=
                                // keeps the first of equally far neighbours. If no neighbour
                                // passes the check, the user's own tile stays as target and no
                                // move is made.
                                int maxDistance = int.MinValue;
                                Quantum.Pathfinding.GridPoint bestSquare = new Quantum.Pathfinding.GridPoint(user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN());
                                foreach (Quantum.Pathfinding.GridPoint direction in Pathfinding.PathFinder.DiagonalMovePoints)
                                {
                                    Quantum.Pathfinding.GridPoint temp = new Quantum.Pathfinding.GridPoint(user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()) + direction;
                                    if (!room.GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(temp.X, temp.GetY(), false))
                                    {
                                        continue;
                                    }
                                    int distance = temp.DistanceSquared(new Quantum.Pathfinding.GridPoint(nn.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()));
                                    if (distance <= maxDistance)
                                    {
                                        continue;
                                    }
                                    maxDistance = distance;
                                    bestSquare = temp;
                                }

                                Point target = bestSquare.ToPoint();
                                // This uses the same rules as the pull case: the user does not
                                // move onto its own tile or the source's tile.
                                if (target != user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() && target != nn.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN())
                                {
                                    bool previous = user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK;
                                    user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL = false;
                                    list.Add(room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().GKPILAOEOFHNOJEAPEJDCNCFDJDHBHFBBAAK(user, target, -1, room.GetGameMap().CGAJLJGMBJJHMIMAANAHFHIOPHDKJHHAHIFN(target)));
                                    user.DFIJDIMDDCAIJKMCJPBICAAPJOCAFMENHLLN = previous;
                                    user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK = false;
                                }

                                // The countdown scales by 0.15, half the pull factor, so the same
                                // PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK result brings the next push
                                // sooner. For example, a result of 20 gives 3.
                                user.MDLPHAIGLMPKKOJCEGCPGHPDBANDHOOFLBDF = Convert.ToInt32(AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(nn.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), nn.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) * 0.15);
                            }

                            int sent = 0;
                            while (sent < list.Count)
                            {
                                IEnumerable<NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> chunk = list.Skip(sent).Take(30);
                                sent += chunk.Count();
                                room.SendMessage(chunk.ToList());
                            }
                            continue;
                        }
                        default:
                            continue;
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is only written to the console. Nothing is rethrown, so the caller
                // sees a normal return.
                Console.WriteLine(exception.ToString());
            }
        }
    }
}
