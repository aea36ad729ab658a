/*
 * Keeps an index of entities by grid point and places entities onto a byte grid sized from an
 * object resolved in the constructor. A move removes an entity from its old point's list and adds
 * it to the new one; the placement methods then reset the entity's coordinates, height, statuses
 * and flags. Two scans over the grid collect points whose cell is 1 or 3, and one is chosen at
 * random, with the resolved object's point as the fallback. The constructor must resolve a
 * non-null object, or the index, grid and sizing object are never created.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC
    {
        /// <summary>
        /// Object passed to the constructor; placement notifies its GetRoomUserManager, and the
        /// random-point scan casts the result of avl on it to read item groups.
        /// </summary>
        private readonly LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE;

        private readonly List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> KLNLAOOJANGKNFIKBALPCOLKIHMEKICICIKD;


        private byte[,] DFIAPBHDLGEMLJOMMOGIMLMJGDEODMAAFCHD;


        private double[,] GLEFKMJAKADKMGPPGIMALDPPGAHEAAHNDPNP;
        private ConcurrentDictionary<Point, List<int>> KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP;

        /// <summary>
        /// Index from grid point to the entities on it, filled by CHKD and emptied by HNDF. An
        /// entity appears at most once per point.
        /// </summary>
        private ConcurrentDictionary<Point, List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>> MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL;
        /// <summary>
        /// Built from BGIL in the constructor; its KHKFF and OAKGG properties give the grid's first
        /// and second dimensions.
        /// </summary>
        private readonly KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD MLJMOBDHCPHAKKPIJGPCNJOMAOJNNALDOEDE;

        private DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI BGILCJOACCDFLADJKAFHEKGLPFOEKBEFJNEF;

        private byte[,] BBHGINILPKIAGGJNPANGFCOHHBDEADHAHOAC;

        /// <summary>
        /// Grid indexed [x, y]. It starts zero-filled, and both scans treat cells equal to 1 or 3
        /// as usable.
        /// </summary>
        private byte[,] MOJPLOICIDOCEDCMMNHOJGBECHIGMBDCANCK;

        public AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
        {
            AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE = e;
            // Resolves BGIL through a lookup chain keyed by e.GIKB.
            DPPLMAKKHJEGJLKLPDMPHBDACHIHFDMINDLO(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().MKGKNBBGMCAHPKPAPLAACJDFAOKAHNPAFPGL(e.GIKBJJDIFJMGHPEBENMGLOPEIECIMMPOOEEA));
            // When nothing is resolved the constructor stops here, so the index, both lists and
            // the grid stay null for every method that uses them.
            if (KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL() == null)
            {
                return;
            }

            MLJMOBDHCPHAKKPIJGPCNJOMAOJNNALDOEDE = new KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD(KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL());
            KLNLAOOJANGKNFIKBALPCOLKIHMEKICICIKD = new List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>(0);

            KNAJGCHAJAHKAFLHMCKFFNIONDAGOIDODLGP = new ConcurrentDictionary<Point, List<int>>();
            MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL = new ConcurrentDictionary<Point, List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>>();
            // A grid of KHKFF by OAKGG with KHKFF as dimension 0, so a 10 by 12 object gives valid
            // indexes [0..9, 0..11].
            CCKIGAFDHOLJCMICCHCDKFGJNPOLDGCLJDJH(new byte[EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().KHKFFFFOFELENPNHGKABLGLKJLHLHHKOBNLE, EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB().OAKGGBFEDBOEBHJHOKONGOLAKHGBKLJLCMIH]);
        }

        public KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD EMAKPIJAAIPAJNLPCOEGGLLJCFCDHFMKBHHB()
        {
            return MLJMOBDHCPHAKKPIJGPCNJOMAOJNNALDOEDE;
        }

        public DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL()
        {
            return BGILCJOACCDFLADJKAFHEKGLPFOEKBEFJNEF;
        }

        private void DPPLMAKKHJEGJLKLPDMPHBDACHIHFDMINDLO(DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI e)
        {
            BGILCJOACCDFLADJKAFHEKGLPFOEKBEFJNEF = e;
        }

        public byte[,] NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN()
        {
            return BBHGINILPKIAGGJNPANGFCOHHBDEADHAHOAC;
        }

        private void NNCCMPDBPIGGHGKCNPDBKMNFAMNJJHNJMMHL(byte[,] e)
        {
            BBHGINILPKIAGGJNPANGFCOHHBDEADHAHOAC = e;
        }

        public byte[,] IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()
        {
            return MOJPLOICIDOCEDCMMNHOJGBECHIGMBDCANCK;
        }

        private void CCKIGAFDHOLJCMICCHCDKFGJNPOLDGCLJDJH(byte[,] e)
        {
            MOJPLOICIDOCEDCMMNHOJGBECHIGMBDCANCK = e;
        }

        /// <summary>
        /// Adds e to the list at m, skipping duplicates. The list is created on the first add for a
        /// point.
        /// </summary>
        public void CHKDCPHHJEBDBAGODGMKNLJDNOFLLLAPJJMK(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e, Point m)
        {
            List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> o;
            if (MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL.TryGetValue(m, out o))
            {
                if (!o.Contains(e))
                {
                    o.Add(e);
                }
            }
            else
            {
                var s = new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>(1) { e };
                // TryAdd leaves an existing entry in place if another caller adds the same key
                // first.
                MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL.TryAdd(m, s);
            }
        }

        /// <summary>
        /// Removes from the old point before adding at the new one, so passing the same point twice
        /// leaves the entity indexed once.
        /// </summary>
        public void GCKAFKMPIOBCMLKIKFEOBIAMEKPPJNOOCFHN(Point e, Point m, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI o)
        {
            HNDFBENBHIHMEJNGBMKFHAAJCFBKPOGJMHDO(o, e);
            CHKDCPHHJEBDBAGODGMKNLJDNOFLLLAPJJMK(o, m);
        }

        /// <summary>
        /// Leaves an emptied list in the index, which is why NFDM checks Count before taking the
        /// first entry.
        /// </summary>
        public void HNDFBENBHIHMEJNGBMKFHAAJCFBKPOGJMHDO(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e, Point m)
        {
            List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> o;
            if (MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL.TryGetValue(m, out o))
            {
                o.Remove(e);
            }
        }

        /// <summary>
        /// Copies placement values from item m onto entity e, then moves e to m's point at m's
        /// double value. A null on either argument does nothing.
        /// </summary>
        public void GMBIFAMDKJOKFABLHNJBLKNNJNJMNIGIFGKI(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m, bool o = true)
        {
            if (m == null || e == null)
            {
                return;
            }

            e.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC = m.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI;
            e.EHEEKGAMJLBHDIJCBPAFGDCOEAMGGFHMMMHM = m.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI;
            e.IAPBPIGMOHEMDKEJDOPMGOCCAHMPIECBJPNJ = m.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;

            PHMCHBCMBLDLKAEBAGBNLGFDDKDLKGBFAHFD(m.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), m.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD(), e, o);
        }

        /// <summary>
        /// Moves entity o to point e at height m, clears its "mv", "sit" and "lay" statuses, and
        /// zeros or resets its motion fields. When s is true it also notifies the room user
        /// manager.
        /// </summary>
        public void PHMCHBCMBLDLKAEBAGBNLGFDDKDLKGBFAHFD(Point e, double m, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI o, bool s = true)
        {
            // AICP is called before the coordinate fields below are reassigned, so it sees the
            // entity's state from before this move.
            GCKAFKMPIOBCMLKIKFEOBIAMEKPPJNOOCFHN(o.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), e, o);
            o.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("mv");
            o.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("sit");
            o.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("lay");
            o.PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH = false;
            o.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK = e.X;
            o.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ = e.Y;
            // Example: with m = 1.5, the result is 2.5 when both avk(o) and o.LODH() are true, and
            // 1.5 otherwise.
            o.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM = m + (avk(o) && o.LODHOCLCFNBJOKGNOEFFAGLCDMNNHIMAKECM() ? 1.0 : 0.0);
            o.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA = e.X;
            o.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD = e.Y;
            o.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB = 0;
            o.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC = 0;
            o.PAADDFBBFGONPJBFGBEBJMNEODHPLDCLCCDD = 0;
            o.IAPBPIGMOHEMDKEJDOPMGOCCAHMPIECBJPNJ = -1;
            o.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL = false;
            o.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK = false;
            o.KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO = false;
            if (s)
            {
                AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetRoomUserManager().DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG(o, true, null);
            }
            // Set last, after every other field and the optional notification.
            o.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
        }

        public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI NFDMHFPBDNOKHCKEOOGMNMNPAOBHPIDIALOJ(Point e)
        {
            List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> m;
            // Returns the first entity indexed at e, or null when the point has no list or an
            // empty list.
            return MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL.TryGetValue(e, out m) && m.Count > 0 ? m.First() : null;
        }

        public List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL(Point e)
        {
            List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> m;
            // Returns the shared list when one exists, so changes to it change the index. For an
            // unknown point it returns a new list that is not stored.
            return MOJFJIJJJDOFKINKHLCMEMMGJONLIGABKHGL.TryGetValue(e, out m) ? m : new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>(0);
        }

        /// <summary>
        /// With e false, picks from GEMM's points. With e true, it scans the grid itself and skips
        /// item positions and cells rejected by AOLL.
        /// </summary>
        public Point HKBELNHBNBHHMGNDOJODINEDGFGOBCCNBPKH(bool e = false)
        {
            var m = e ? new List<Point>() : GEMMKFEGHDMOIDNBOHCOBOCBJFOOJNMANOOB();
            if (e)
            {
                // Next(1, 3) yields 1 or 2. A 2 restricts the scan to cells equal to 3, and a 1
                // restricts it to cells equal to 1.
                var o = new Random().Next(1, 3);
                var s = new List<Point>();
                // Gathers each distinct item position from every group, skipping groups whose item
                // map is null.
                var groups = ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)avl(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).OFOCDDDMMAMMKHFODEBGKHMLGNIIOKPKCHDM();
                foreach (var group in groups)
                {
                    if (group.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() == null)
                    {
                        continue;
                    }

                    foreach (var item in group.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values)
                    {
                        if (!s.Contains(item.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()))
                        {
                            s.Add(item.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN());
                        }
                    }
                }

                // The bound is GetUpperBound minus one, so for a dimension of length 12 the loop
                // runs 0 to 9 and the last two rows are never checked.
                for (var y = 0; y < IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN().GetUpperBound(1) - 1; ++y)
                {
                    for (var x = 0; x < IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN().GetUpperBound(0) - 1; ++x)
                    {
                        // Excludes the whole column at GGHA and the whole row at FJEE, not only
                        // their single crossing point.
                        if (s.Contains(new Point(x, y)) ||
                            KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI == x ||
                            KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL == y)
                        {
                            continue;
                        }

                        var free = o == 2
                            ? IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[x, y] == 3
                            : IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[x, y] == 1;
                        if (free && !AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(x, y))
                        {
                            m.Add(new Point(x, y));
                        }
                    }
                }
            }

            // With no candidates, falls back to the resolved object's own point.
            if (m.Count <= 0)
            {
                return new Point(KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI,
                    KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL);
            }

            // The random index comes from AENHF called with 0 and Count - 1.
            return m[AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(0, m.Count - 1)];
        }

        /// <summary>
        /// Lists every point whose cell is 1 or 3 within the same trimmed bounds, in row order.
        /// </summary>
        public List<Point> GEMMKFEGHDMOIDNBOHCOBOCBJFOOJNMANOOB()
        {
            var e = new List<Point>();
            for (var m = 0; m < IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN().GetUpperBound(1) - 1; ++m)
            {
                for (var o = 0; o < IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN().GetUpperBound(0) - 1; ++o)
                {
                    // Example: with GGHA = 2 and FJEE = 5, both (2, 0) and (3, 5) are excluded
                    // whatever their cell values.
                    if (KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI !=
                        o &&
                        KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL !=
                        m &&
                        (IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[o, m] == 1 ||
                         IDCAHKMPLKNPBEKNFMBLOGBOBPENAHPDJEIN()[o, m] == 3))
                    {
                        e.Add(new Point(o, m));
                    }
                }
            }
            return e;
        }
    }
}
