/*
 * Moves the entries of a room's collection one step per throttled call, steering them around tiles
 * that a check rejects. The method first runs several guards, then stores a deadline 0.1 after
 * GetUnixTimestamp() in PKPLOIMNLEFIDNDIGCKFDILLCNEFAECANBOA, then takes one snapshot of the
 * player list that each entry's tile check shares. For each entry that passes its filters, it
 * fills in a default heading and computes a target point from that heading. When
 * CBAEMLOLMJKIOBJOOHMPADIJENAHBADJMGBB rejects the target, the mode in
 * FMDBCLBDABADPEKLIKJOLMFNHAMIPNIHLAAA picks a new heading and the target is computed again. An
 * accepted target is sent to the room with SendMessage and then passed, with its height, to
 * AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL together with the entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM;
using HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN; 
using AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA = NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA;
using EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG = NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG;
using LGNPDPLODEPFHFIMLKONIOKACMBFCKGPHFAM = FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL.LGNPDPLODEPFHFIMLKONIOKACMBFCKGPHFAM; 
using AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC;
using BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD = DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD; 
using KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH = FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL.KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH; 
using LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM = FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL.NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM; 



namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK 
{
    internal partial class BEOONHOELFAGHCLDFNMFOHLJJGDPBILKBOJA : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        /// <summary>
        /// Runs one movement tick for every entry in the room's collection. It returns false when
        /// an early check fails. A NorthEast heading in TurnLeftSquare or TurnLeft mode that
        /// finds none of its candidate tiles leaves only that entry unmoved for this call. It
        /// returns true otherwise, including when the call is throttled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            // None of the four false returns in this guard block changes any state. The throttle
            // field, the headings and the call to AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG are all
            // reached only after every guard has passed, so a rejected call leaves the room
            // exactly as it found it.
            if (GetRoom() == null)
            {
                return false;
            }
            // A false result from EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA ends the call with false.
            // Because this guard runs before the throttle test, a call rejected here does not move
            // the deadline forward, and the next call is checked again straight away.
            if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
            {
                return false;
            }
            // NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN is called again on the next line rather than
            // stored in a local. The null test and the dpm test therefore each use the result of
            // their own call.
            if (NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() == null)
            {
                return false;
            }
            // When dpm reports true for the object from NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN, the
            // call returns false. At this point no entry has been looked at and no field has been
            // written.
            if (dpm(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
            {
                return false;
            }

            // This call runs with false on every call that gets past the guards, including calls
            // that the throttle below then stops. It therefore runs more often than the movement
            // loop does. Moving it under the throttle test would change how often it runs.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);

            // PKPLOIMNLEFIDNDIGCKFDILLCNEFAECANBOA holds the earliest moment at which the next
            // step may run. The test is strict, so a step goes ahead when dpw() returns exactly
            // the stored value. Example: with a stored 1000.1, a dpw() result of 1000.05 returns
            // true and nothing moves, while 1000.1 or 1000.2 proceeds to the loop.
            if (PKPLOIMNLEFIDNDIGCKFDILLCNEFAECANBOA > dpw())
            {
                return true;
            }

            // The deadline is written before any entry is looked at, so the next step waits even
            // if every entry below is skipped. Example: GetUnixTimestamp() returning 1000.0 stores
            // 1000.1. The value is written from GetUnixTimestamp() but tested above against dpw(),
            // so the 0.1 gap holds only when both give values on the same scale.
            PKPLOIMNLEFIDNDIGCKFDILLCNEFAECANBOA = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() + 0.1D;

            // ToList copies the players into a List once per step. That single snapshot is handed
            // to CBAEMLOLMJKIOBJOOHMPADIJENAHBADJMGBB for every entry, both for the first target
            // and for the target after a turn. Changes to the players during the loop are
            // therefore not seen until the next step. If dpn returns an object of another type,
            // the cast throws InvalidCastException.
            List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> players = ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN) dpn(GetRoom())).BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE().ToList();

            // Entries are visited in the order of the Values collection returned by
            // LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH. Since each entry's move is sent inside the
            // loop, this order also decides which entry's message the room gets first in a step.
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF citizen in LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values)
            {
                // A null value is skipped without ending the step, so the entries after it still
                // get their turn.
                if (citizen == null)
                {
                    continue;
                }

                // An entry whose LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value is rejected by
                // NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH, on the object from dpl, sits out the whole
                // step. Its heading is not defaulted, no tile is tested and no message is sent.
                // The cast and the call are evaluated anew for each entry.
                if (!((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM) dpl(GetRoom())).NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(citizen.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                {
                    continue;
                }

                // An entry with heading None gets the default in
                // OEEPKBKOEIEJDHDEBJHPIOOIGFNPDANMAGGB before anything reads its heading. The
                // value is written to the entry, so it remains on later steps. If the default is
                // itself None, the entry goes on with None. An entry set to None by the Stop mode
                // below is given the default again at this test on its next step.
                if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.None)
                {
                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = OEEPKBKOEIEJDHDEBJHPIOOIGFNPDANMAGGB;
                }

                // This call runs before the target is computed. It sees the heading after the None
                // default is applied, but before any mode change later in this step. The inner
                // call takes KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) and the heading
                // cast to int. Its result becomes the last argument of the outer call, alongside
                // dpo of the room, the room and the entry.
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(
                    dpo(GetRoom()),
                    (object)GetRoom(),
                    (object)citizen,
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen), (int)citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI));

                // The first target is built by FOIHCPOEDPKEPCCBLHGGLIBNGLGAJAMADEPB from
                // AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), the current heading and
                // PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI. The second target, after a turn, passes
                // dpq(citizen) as the first argument instead.
                Point targetPoint = LGNPDPLODEPFHFIMLKONIOKACMBFCKGPHFAM.FOIHCPOEDPKEPCCBLHGGLIBNGLGAJAMADEPB(citizen.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI, citizen.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI);
                // If AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL rejects this target together with
                // dpq(citizen), the entry is skipped before any tile test. Its heading stays as it
                // is, including a default just written above.
                if (!AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(targetPoint, dpq(citizen)))
                {
                    continue;
                }

                // height is declared outside both checks. Each call to
                // CBAEMLOLMJKIOBJOOHMPADIJENAHBADJMGBB overwrites it, so the value that reaches
                // SendMessage and the final call is always the one from the second check.
                double height;
                // Only a rejected target leads to a turn. When this check passes, the whole switch
                // is skipped and the entry keeps its heading. The check at the end of the loop
                // still runs on the same target.
                if (!CBAEMLOLMJKIOBJOOHMPADIJENAHBADJMGBB(targetPoint, players, out height))
                {
                    // The mode is read anew for each entry that needs a turn. Every case changes
                    // only the heading and writes no coordinates. A mode value with no case below
                    // leaves the heading unchanged, so the target is computed again from the same
                    // heading.
                    KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH mode = FMDBCLBDABADPEKLIKJOLMFNHAMIPNIHLAAA;
                    switch (mode)
                    {
                        // Random picks the next heading with no tile test at all. The new heading
                        // can therefore point at a tile that the second check rejects, and in that
                        // case the entry stays in place for this step.
                        case KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH.Random:
                            // A new Random is built for each entry that reaches this case. The int
                            // that dpx returns for the bounds 1 and 7 is cast straight to the
                            // heading enum.
                            citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = (NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM)dpx(new Random(), 1, 7);
                            break;

                        // Reverse swaps each of the eight headings for its opposite. The tests
                        // form an else-if ladder, so only the first match runs. With separate if
                        // statements, East would become West and the following West test would
                        // turn it straight back to East. Any other heading, such as None when the
                        // default was None, passes through unchanged.
                        case KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH.Reverse:
                            if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East)
                            {
                                citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West)
                            {
                                citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North)
                            {
                                citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South)
                            {
                                citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast)
                            {
                                citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest)
                            {
                                citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest)
                            {
                                citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast)
                            {
                                citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                            }
                            break;

                        // In the turning modes each starting heading has its own branch. Inside a
                        // branch the tests are separate if statements, so every test runs and each
                        // passing one overwrites the heading. The last passing test wins, so the
                        // test listed last has the highest priority, and if none passes the
                        // heading stays. Offsets pair with headings as (0,-1) North, (-1,0) West,
                        // (0,+1) South, (+1,0) East, (+1,-1) NorthEast, (-1,-1) NorthWest, (-1,+1)
                        // SouthWest, (+1,+1) SouthEast.
                        case KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH.TurnRightSquare:
                            if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East)
                            {
                                // Each tile test offsets two base values. The first base is
                                // KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() or dpr(citizen) and the
                                // second is JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() or
                                // dpp(citizen), mixed from test to test. The East branch tests
                                // North, West, South, East in that order, so priority runs East,
                                // South, West, North. Example: with the east tile rejected and
                                // south and north both accepted, the heading ends as South.
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                // The tile tests come in three forms:
                                // BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA on GetGameMap(), the same
                                // method on dps of the room cast to
                                // AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC, or
                                // AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL given the map or the dps
                                // result. If dps returns another type, the cast form throws
                                // InvalidCastException.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West)
                            {
                                // West tests South, East, North, West in that order, giving
                                // priority West, North, East, South. Example: if only the south
                                // and east tiles pass, East is written last and the heading
                                // becomes East. If none pass, it stays West.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North)
                            {
                                // North tests West, South, East, North in that order, giving
                                // priority North, East, South, West. Example: with only the west
                                // and south tiles accepted, South overwrites West and becomes the
                                // new heading.
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South)
                            {
                                // South tests East, North, West, South in that order, giving
                                // priority South, West, North, East. Example: with the east and
                                // north tiles accepted and the others rejected, the heading ends
                                // as North.
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest)
                            {
                                // Diagonal headings test only the four diagonal tiles. A NorthWest
                                // entry whose diagonals are all rejected therefore keeps NorthWest
                                // even when a straight neighbour is free. The order is SouthWest,
                                // SouthEast, NorthEast, NorthWest, giving priority NorthWest,
                                // NorthEast, SouthEast, SouthWest.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast)
                            {
                                // NorthEast tests NorthWest, SouthWest, SouthEast, NorthEast in
                                // that order, giving priority NorthEast, SouthEast, SouthWest,
                                // NorthWest. Example: with only NorthWest and SouthWest free, the
                                // heading ends as SouthWest. Unlike the NorthEast branch of
                                // TurnLeftSquare, no passing tile here simply leaves NorthEast in
                                // place, and the entry goes on to the recomputed target.
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast)
                            {
                                // SouthEast tests NorthEast, NorthWest, SouthWest, SouthEast in
                                // that order, giving priority SouthEast, SouthWest, NorthWest,
                                // NorthEast. Example: with NorthEast and NorthWest accepted,
                                // NorthWest wins because it is written second.
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest)
                            {
                                // SouthWest tests SouthEast, NorthEast, NorthWest, SouthWest in
                                // that order, giving priority SouthWest, NorthWest, NorthEast,
                                // SouthEast. Example: if only SouthEast passes, the entry turns
                                // SouthEast.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                            }
                            // An entry whose heading matches no branch, which can only be None
                            // here, leaves TurnRightSquare with its heading unchanged.
                            break;

                        // TurnLeftSquare uses the same overwrite scheme as TurnRightSquare, but
                        // the tests in each branch run in another order, so ties resolve the other
                        // way round. Example: an East entry with only north and south free ends
                        // North here and South under TurnRightSquare.
                        case KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH.TurnLeftSquare:
                            if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East)
                            {
                                // East tests South, West, North, East in that order, giving
                                // priority East, North, West, South. Example: with west and south
                                // both accepted, West is written after South and wins.
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West)
                            {
                                // West tests North, East, South, West in that order, giving
                                // priority West, South, East, North. Example: with north and south
                                // both accepted, the heading becomes South.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) + 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North)
                            {
                                // North tests East, South, West, North in that order, giving
                                // priority North, West, South, East. Example: with east and west
                                // both accepted, the heading becomes West.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South)
                            {
                                // South tests West, North, East, South in that order, giving
                                // priority South, East, North, West. Example: with west and east
                                // both accepted, the heading becomes East.
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest)
                            {
                                // NorthWest tests the diagonals NorthEast, SouthEast, SouthWest,
                                // NorthWest in that order, giving priority NorthWest, SouthWest,
                                // SouthEast, NorthEast. If none pass, the entry keeps NorthWest
                                // and still goes on to the recomputed target, unlike the NorthEast
                                // branch below.
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast)
                            {
                                // This branch is an else-if chain, so the first passing tile wins.
                                // That is the reverse of the priority rule in the other branches.
                                // If none of the four tiles passes, this entry is skipped. The
                                // entries after this one still move this call.
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    // The chain tests SouthEast, SouthWest, NorthWest, NorthEast
                                    // in that order. NorthEast therefore only survives when all
                                    // three other diagonals fail and its own tile passes. Example:
                                    // with SouthEast rejected and SouthWest and NorthEast both
                                    // accepted, SouthWest is chosen.
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                else if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                else if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                else if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                else
                                {
                                    // Inside a switch, continue applies to the enclosing foreach.
                                    // It jumps past the recomputed target, the second check and
                                    // the move, so the entry keeps NorthEast and is tried again on
                                    // the next step.
                                    continue;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast)
                            {
                                // SouthEast tests SouthWest, NorthWest, NorthEast, SouthEast in
                                // that order, giving priority SouthEast, NorthEast, NorthWest,
                                // SouthWest. Example: with SouthWest and NorthWest accepted,
                                // NorthWest wins.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest)
                            {
                                // SouthWest tests NorthWest, NorthEast, SouthEast, SouthWest in
                                // that order, giving priority SouthWest, SouthEast, NorthEast,
                                // NorthWest. Example: with only NorthWest and SouthEast accepted,
                                // the heading becomes SouthEast.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                            }
                            break;

                        // Stop does not skip the entry. The target is still recomputed from None
                        // and checked again, and a passing target is still sent. On the next step
                        // the None test at the top of the loop gives the entry the default heading
                        // once more.
                        case KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH.Stop:
                            citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.None;
                            break;

                        // TurnLeft tests all eight neighbours for every starting heading, with the
                        // same rule that the last passing test wins. The starting heading is
                        // always tested last, so it is kept whenever its own tile passes.
                        // Otherwise the order of each branch decides, falling away from the
                        // starting heading on one side.
                        case KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH.TurnLeft:
                            // East tests SouthEast, South, SouthWest, West, NorthWest, North,
                            // NorthEast, East in that order. Priority is therefore East,
                            // NorthEast, North, NorthWest, West, SouthWest, South, SouthEast.
                            // Example: with East rejected and only South and West accepted, the
                            // heading becomes West.
                            if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East)
                            {
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West)
                            {
                                // West tests NorthWest, North, NorthEast, East, SouthEast, South,
                                // SouthWest, West in that order. Priority is therefore West,
                                // SouthWest, South, SouthEast, East, NorthEast, North, NorthWest.
                                // Example: with only North and South accepted, South is written
                                // later and wins.
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North)
                            {
                                // North tests NorthEast, East, SouthEast, South, SouthWest, West,
                                // NorthWest, North in that order. Priority is therefore North,
                                // NorthWest, West, SouthWest, South, SouthEast, East, NorthEast.
                                // Example: with only East and West accepted, the heading becomes
                                // West.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South)
                            {
                                // South tests SouthWest, West, NorthWest, North, NorthEast, East,
                                // SouthEast, South in that order. Priority is therefore South,
                                // SouthEast, East, NorthEast, North, NorthWest, West, SouthWest.
                                // Example: with only West and East accepted, the heading becomes
                                // East.
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest)
                            {
                                // NorthWest tests North, NorthEast, East, SouthEast, South,
                                // SouthWest, West, NorthWest in that order. Priority is therefore
                                // NorthWest, West, SouthWest, South, SouthEast, East, NorthEast,
                                // North. Example: with only North and East accepted, East wins.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast)
                            {
                                // This branch is an else-if chain, so the first passing tile wins,
                                // in the order E, SE, S, SW, W, NW, N, NE. If none passes, the
                                // entry is skipped and the loop goes on to the remaining
                                // entries.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    // Because this chain stops at the first pass and NorthEast is
                                    // tested last, a free east tile turns the entry East even when
                                    // its own NorthEast tile is free. In the other TurnLeft
                                    // branches the starting heading is kept in that case.
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                else if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                else if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                else if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                else if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                else if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                else if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                else if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                else
                                {
                                    // This continue leaves the foreach iteration, not the switch.
                                    // The entry keeps NorthEast, sends nothing this step and gets
                                    // the same chain again on the next step.
                                    continue;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast)
                            {
                                // SouthEast tests South, SouthWest, West, NorthWest, North,
                                // NorthEast, East, SouthEast in that order. Priority is therefore
                                // SouthEast, East, NorthEast, North, NorthWest, West, SouthWest,
                                // South. Example: with only South and North accepted, the heading
                                // becomes North.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest)
                            {
                                // SouthWest tests West, NorthWest, North, NorthEast, East,
                                // SouthEast, South, SouthWest in that order. Priority is therefore
                                // SouthWest, South, SouthEast, East, NorthEast, North, NorthWest,
                                // West. Example: with only West and East accepted, the heading
                                // becomes East.
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                            }
                            break;

                        // TurnRight uses the same eight-tile overwrite scheme as TurnLeft, but
                        // each branch runs its tests in the opposite rotation, so after the
                        // starting heading the priority falls to the other side. Example: an East
                        // entry with only North and South free ends North under TurnLeft and South
                        // here.
                        case KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH.TurnRight:
                            // East tests NorthEast, North, NorthWest, West, SouthWest, South,
                            // SouthEast, East in that order. Priority is therefore East,
                            // SouthEast, South, SouthWest, West, NorthWest, North, NorthEast.
                            if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East)
                            {
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West)
                            {
                                // West tests SouthWest, South, SouthEast, East, NorthEast, North,
                                // NorthWest, West in that order. Priority is therefore West,
                                // NorthWest, North, NorthEast, East, SouthEast, South, SouthWest.
                                // Example: with only South and North accepted, the heading becomes
                                // North.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North)
                            {
                                // North tests NorthWest, West, SouthWest, South, SouthEast, East,
                                // NorthEast, North in that order. Priority is therefore North,
                                // NorthEast, East, SouthEast, South, SouthWest, West, NorthWest.
                                // Example: with only West and East accepted, the heading becomes
                                // East.
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South)
                            {
                                // South tests SouthEast, East, NorthEast, North, NorthWest, West,
                                // SouthWest, South in that order. Priority is therefore South,
                                // SouthWest, West, NorthWest, North, NorthEast, East, SouthEast.
                                // Example: with only East and West accepted, the heading becomes
                                // West.
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest)
                            {
                                // NorthWest tests West, SouthWest, South, SouthEast, East,
                                // NorthEast, North, NorthWest in that order. Priority is therefore
                                // NorthWest, North, NorthEast, East, SouthEast, South, SouthWest,
                                // West. Example: with only West and South accepted, South wins.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast)
                            {
                                // NorthEast tests North, NorthWest, West, SouthWest, South,
                                // SouthEast, East, NorthEast in that order, with the usual
                                // overwrite rule rather than a first-wins chain. Priority is
                                // therefore NorthEast, East, SouthEast, South, SouthWest, West,
                                // NorthWest, North. If nothing passes, the heading stays NorthEast
                                // and the entry is not skipped.
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) - 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast)
                            {
                                // SouthEast tests East, NorthEast, North, NorthWest, West,
                                // SouthWest, South, SouthEast in that order. Priority is therefore
                                // SouthEast, South, SouthWest, West, NorthWest, North, NorthEast,
                                // East. Example: with only East and North accepted, the heading
                                // becomes North.
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), dpr(citizen) - 1, dpp(citizen) - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().GetGameMap(), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                            }
                            else if (citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI == NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest)
                            {
                                // SouthWest tests South, SouthEast, East, NorthEast, North,
                                // NorthWest, West, SouthWest in that order. Priority is therefore
                                // SouthWest, West, NorthWest, North, NorthEast, East, SouthEast,
                                // South. Example: with only South and East accepted, the heading
                                // becomes East.
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), dpp(citizen) + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.South;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.East;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(dpr(citizen) + 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthEast;
                                }
                                if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)dps(GetRoom())).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.North;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), dpr(citizen) - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() - 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.NorthWest;
                                }
                                if (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(dps(GetRoom()), citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, dpp(citizen)))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.West;
                                }
                                if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() - 1, citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() + 1))
                                {
                                    citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.SouthWest;
                                }
                            }
                            // Every turning mode ends here except the two NorthEast chains that
                            // found no tile, which have already left this loop iteration.
                            break;
                    }

                    // The target is rebuilt from the heading as it now stands, with dpq(citizen)
                    // as the first argument. When no tile test passed, or the mode has no case,
                    // the heading is the same as before the switch.
                    targetPoint = LGNPDPLODEPFHFIMLKONIOKACMBFCKGPHFAM.FOIHCPOEDPKEPCCBLHGGLIBNGLGAJAMADEPB(dpq(citizen), citizen.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI, citizen.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI);
                }

                // Both paths reach this check: entries whose first target passed, and entries that
                // just turned. A passing first target is therefore checked twice, and height comes
                // from this call. On failure the entry is skipped, but any heading chosen above
                // stays on it for the next step.
                if (!CBAEMLOLMJKIOBJOOHMPADIJENAHBADJMGBB(targetPoint, players, out height))
                {
                    continue;
                }

                // The message is built from the entry's current
                // KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() and
                // JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() values, dpt(citizen), the target X and Y,
                // the height from the last check, two zeros and
                // LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO. SendMessage receives false as its second
                // argument.
                GetRoom().SendMessage(new BFINALAGOKINDNBMLDEGOEFLGAOIHDJOHMOD(citizen.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), citizen.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), dpt(citizen), targetPoint.X, targetPoint.Y, height, 0, 0, citizen.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO), false);
                // This call comes after SendMessage, so the message holds the values read before
                // it runs. It passes PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO of the room, the entry,
                // and the same target X, Y and height that were just sent.
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO(), (object)citizen, targetPoint.X, targetPoint.Y, height);
            }

            // Reached after the loop whatever happened to each entry, so true only means that a
            // step ran, not that any entry moved.
            return true;
        }
    }
}
