/*
 * Recalculates entity e's state on the tile it occupies and applies the effect of each item found
 * there. The item list o is either passed in by the caller or fetched from the game map using e's
 * NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK and JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ. That one list
 * drives the height recalculation, the search for the highest item, the "sit" rule and a switch on
 * each item definition's FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB type. Most branches write back into
 * e (height, "sit"/"lay" entries, team, effects) and set e.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH to
 * true. Some branches also publish item state through GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP and
 * ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ. The flag m gates the team branches and the final
 * LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG;
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;
using CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC;
using DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG;
using EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC;
using EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK{
    public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e, bool m, List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> o = null)
        {
            // A null e returns before the try block, so nothing is logged.
            if (e == null)
            {
                return;
            }

            try
            {
                // When e.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() is true, m is cleared. Neither
                // team-join branch nor the closing LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA step can
                // then run for e, but the sit and lay handling still runs.
                if (e.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
                {
                    m = false;
                }

                // Without the keyed entries on e there is nowhere to store "sit" or "lay". Either
                // of the two boolean flags also ends the call. These returns throw nothing, so no
                // log line is written.
                if (e.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH == null || e.EPLDBFEGNJNNKDKMMCIGDDCLAOPDHKKLFLOD || e.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL)
                {
                    return;
                }

                double height = e.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM;
                // topHeight starts at -1, so the first non-null item whose
                // GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() is above -1 becomes the top item.
                double topHeight = -1;
                // Passing a list skips this lookup. Whichever list is used feeds both the height
                // calculation below and the item loop.
                if (o == null)
                {
                    o = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                }

                // The map height for the same position and list gets 1 added when
                // e.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() is true and
                // e.PIEEOGOMMJGJPICGKFHIJCBBCIEDLBILNGFD() is false. For example, a map value of
                // 0.5 becomes 1.5 in that case.
                height = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, o) + ((e.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() && !e.PIEEOGOMMJGJPICGKFHIJCBBCIEDLBILNGFD()) ? 1 : 0);
                // The stored height and the change flag are written only when the new value
                // differs by exact double comparison. An unchanged height alone therefore does not
                // set KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH.
                if (height != e.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM)
                {
                    e.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM = height;
                    e.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
                }

                // Because | binds tighter than &&, this reads as
                // !PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH && (OBIF("sit") | OBIF("lay")). Both
                // OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB calls run whenever the left side is true.
                if (!e.PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH && e.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("sit") | e.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("lay"))
                {
                    e.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
                }

                if (e.KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO)
                {
                    e.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
                }

                // Each non-null item goes through three stages in order: the top-item check, the
                // sit rule, then the type switch. Most switch cases end with continue; only Arrow
                // falls through to the linking code after the switch.
                foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in o)
                {
                    if (item != null)
                    {
                        // Only a strictly higher GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() replaces
                        // the record. IAPBPIGMOHEMDKEJDOPMGOCCAHMPIECBJPNJ therefore ends with the
                        // LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO of the first highest item in list
                        // order.
                        if (topHeight < item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF())
                        {
                            topHeight = item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
                            e.IAPBPIGMOHEMDKEJDOPMGOCCAHMPIECBJPNJ = item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
                        }

                        // The sit rule applies to items whose definition has
                        // ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL set. It adds "sit" when the key is
                        // absent, or when PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH is set and
                        // OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("sit") holds.
                        if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL)
                        {
                            if (!e.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("sit") || (e.PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH && e.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("sit")))
                            {
                                // The null-conditional chain yields null when the client or its
                                // FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() is null. A null PetId
                                // compared with -1 is false, so those cases take the else branch.
                                if (e.PIEEOGOMMJGJPICGKFHIJCBBCIEDLBILNGFD() || e.GetClient()?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()?.PetId > -1)
                                {
                                    // In this branch the "sit" value is
                                    // GKONPFHIADCBFGCMMNHMBGGANFHFCMNEGIFO() minus 0.5. A value of
                                    // 1.0 is formatted from 0.5 here, while the else branch
                                    // formats 1.0 unchanged.
                                    e.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Add("sit", Quantum.Core.Util.StringUtils.FormatDouble(item.GKONPFHIADCBFGCMMNHMBGGANFHFCMNEGIFO() - 0.5));
                                }
                                else
                                {
                                    e.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Add("sit", Quantum.Core.Util.StringUtils.FormatDouble(item.GKONPFHIADCBFGCMMNHMBGGANFHFCMNEGIFO()));
                                }

                                // Sitting replaces the height computed above with the item's
                                // GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF(). It copies
                                // PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI into both
                                // EHEEKGAMJLBHDIJCBPAFGDCOEAMGGFHMMMHM and
                                // NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC, clears
                                // PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH and marks e changed.
                                e.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM = item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
                                e.EHEEKGAMJLBHDIJCBPAFGDCOEAMGGFHMMMHM = item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI;
                                e.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC = item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI;
                                e.PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH = false;
                                e.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
                                // FurniSit and the shared-seat check are reported only when
                                // e.LODHOCLCFNBJOKGNOEFFAGLCDMNNHIMAKECM() is true.
                                if (e.LODHOCLCFNBJOKGNOEFFAGLCDMNNHIMAKECM())
                                {
                                    ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(e.GetClient(), ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.FurniSit, 0, "");
                                    // Occupants are gathered point by point over the item's
                                    // FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP(). The loop stops at
                                    // the first point with no occupant, or with one whose
                                    // FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() is true, so occupants
                                    // after a gap are never counted.
                                    List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> sittingUsers = new List<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>(0);
                                    foreach (Point point in item.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP())
                                    {
                                        BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI tileUser = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().NFDMHFPBDNOKHCKEOOGMNMNPAOBHPIDIALOJ(point);
                                        if (tileUser == null || tileUser.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
                                        {
                                            break;
                                        }

                                        sittingUsers.Add(tileUser);
                                    }

                                    // FurniSitTogether goes to every gathered occupant only when
                                    // at least two were found and they cover all the item's
                                    // points. For a two-point item with occupants on both points,
                                    // a count of 2 passes both tests. A single occupant on a
                                    // one-point item fails the first test.
                                    if (sittingUsers.Count > 1 && sittingUsers.Count >= item.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP().Count)
                                    {
                                        foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI sittingUser in sittingUsers)
                                        {
                                            ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(sittingUser.GetClient(), ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.FurniSitTogether, item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, "");
                                        }
                                    }
                                }
                            }
                        }

                        // The switch uses the type in the item's definition. Any type not listed
                        // goes to default and the item is skipped.
                        switch (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)
                        {
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.LLMCFHCEACFLKHLLCNAOJJFNJJNINHFBCAPI:
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.OOLEONMJCOIILNNOHAHCJOILFANNJHFDNPF:
                                // The lay branch is skipped when "lay" already exists and either
                                // PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH is false or
                                // OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("lay") is false.
                                if (e.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("lay") && (!e.PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH || !e.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("lay")))
                                {
                                    continue;
                                }

                                // The "lay" value is the definition's
                                // OIJECIGMGMCIKGCLFHDIBAAKJIOANFMMBCJA run through FormatDouble
                                // with " null" appended. The height, the two PIGJ-derived fields,
                                // PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH and the change flag are
                                // then set as in the sit rule.
                                e.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Add("lay", Quantum.Core.Util.StringUtils.FormatDouble(item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().OIJECIGMGMCIKGCLFHDIBAAKJIOANFMMBCJA) + " null");
                                e.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM = item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
                                e.EHEEKGAMJLBHDIJCBPAFGDCOEAMGGFHMMMHM = item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI;
                                e.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC = item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI;
                                e.PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH = false;
                                e.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
                                continue;

                            // These four types use the team manager from
                            // EBIPFKAJEIJMLAHAFFOHADAOIMNENJACOJPN() and do nothing unless m is
                            // true.
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.LCIENBJAMDBFKEPFLEAJELOGHFCDILJAKMBL:
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FPFCPKPCBEJHPFGOJBKJPGBLAKPFILLCCKDL:
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.KCMMPKFMKGNJGLMMBKPMJFJOHIOENDJOBCDJ:
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.HOOMJPPEMBPPNEPBILIGIIBIBHGJNKNFOPHC:
                            {
                                if (!m)
                                {
                                    continue;
                                }

                                TeamManager firstGameTeams = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.EBIPFKAJEIJMLAHAFFOHADAOIMNENJACOJPN();
                                // An e with team HECAIPILMCAOPPKFHKEEIDCCPHIPFNEHMDDJ joins when
                                // the item's BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ counter is below
                                // 5. The counter rises by one, and e takes the item's team and is
                                // added to the manager. e also records the item's
                                // LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO and gets
                                // NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM with the team's hash code
                                // plus 32.
                                if (e.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HECAIPILMCAOPPKFHKEEIDCCPHIPFNEHMDDJ && item.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ < 5)
                                {
                                    item.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ++;
                                    e.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = item.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL;
                                    firstGameTeams.AddUser(e);
                                    e.HPONEIIGIDOOCKMJEDPFIOJJCDHAIKBJPEOG = item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
                                    e.GetClient()?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(item.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL.GetHashCode() + 32);
                                }
                                else
                                {
                                    // An e still on HECAIPILMCAOPPKFHKEEIDCCPHIPFNEHMDDJ here
                                    // means the counter has reached 5, so the item is skipped
                                    // unchanged. An e on any team, whichever team this item
                                    // carries, is removed, reset to
                                    // HECAIPILMCAOPPKFHKEEIDCCPHIPFNEHMDDJ and given
                                    // NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0).
                                    if (e.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HECAIPILMCAOPPKFHKEEIDCCPHIPFNEHMDDJ)
                                    {
                                        continue;
                                    }

                                    firstGameTeams.RemoveUser(e);
                                    e.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HECAIPILMCAOPPKFHKEEIDCCPHIPFNEHMDDJ;
                                    e.GetClient()?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
                                }

                                // The item's HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO string is set to
                                // the counter, for example "5" after the fifth join, and published
                                // with GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true). This
                                // method only raises the counter; it never lowers it.
                                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = item.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ.ToString();
                                item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                                continue;
                            }

                            // These four types follow the same join and leave rules as above, with
                            // three differences: they use the manager from
                            // NHOGKPNPBGIACDFEPBDCPCBANCLIOEPJJJJM(), assign a new
                            // FreezePlayerState to OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB on join,
                            // and add 39 to the hash code instead of 32.
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.KKPLDMILHCEKLLNNPLMLKBDOICCIECJINEKK:
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FPAGNEIECJJJGLOJPKFGJIHPDNBFILOPDIMD:
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.DCNMNLJHEAPDMDOMAGJLNDBNABLBJCIBML:
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.MEDPMIPNBCMOJCOGHIEKGKFMELCIAADODDE:
                            {
                                if (!m)
                                {
                                    continue;
                                }

                                TeamManager secondGameTeams = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.NHOGKPNPBGIACDFEPBDCPCBANCLIOEPJJJJM();
                                if (e.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HECAIPILMCAOPPKFHKEEIDCCPHIPFNEHMDDJ && item.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ < 5)
                                {
                                    item.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ++;
                                    e.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = item.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL;
                                    secondGameTeams.AddUser(e);
                                    e.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB = new CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC.FreezePlayerState();
                                    e.HPONEIIGIDOOCKMJEDPFIOJJCDHAIKBJPEOG = item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
                                    e.GetClient()?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(item.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL.GetHashCode() + 39);
                                }
                                else
                                {
                                    if (e.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HECAIPILMCAOPPKFHKEEIDCCPHIPFNEHMDDJ)
                                    {
                                        continue;
                                    }

                                    secondGameTeams.RemoveUser(e);
                                    e.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.HECAIPILMCAOPPKFHKEEIDCCPHIPFNEHMDDJ;
                                    e.GetClient()?.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
                                }

                                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = item.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ.ToString();
                                item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                                continue;
                            }

                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.OOEDCEAGMHNOJINEPNJIOPFANLBKNCFGBNNE:
                            {
                                // This type acts only when e has an "mv" entry or
                                // KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO is set. It then passes e
                                // and the item to PDNEMJOBAIIBNBEFGIKHNLEDCHDFLGJNKBII.
                                if (!e.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("mv") && !e.KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO)
                                {
                                    continue;
                                }

                                AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PMGDGNDCEELKCDLLBJKDKFIHEGKLHHLDIFCN().PDNEMJOBAIIBNBEFGIKHNLEDCHDFLGJNKBII(e, item);
                                continue;
                            }

                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.DOMLFENNPNOEOOPFGJPLLJEEDOCABBMFIBOO:
                                if (e == null)
                                {
                                    continue;
                                }

                                // The item is skipped when
                                // e.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() or
                                // e.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() is true, or when any
                                // link from the client down to
                                // NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF() is null. It is also
                                // skipped when the definition's
                                // FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO is 0, so a zero value means
                                // no effect.
                                if (e.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() || item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() == null || e.GetClient() == null || e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null || e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF() == null || item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO == 0 || e.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
                                {
                                    continue;
                                }

                                // MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM is assigned e's
                                // JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() value before
                                // NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM applies the definition's
                                // value. The item string is then set to "1" and published,
                                // followed by ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, true).
                                e.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = e.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
                                e.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO);
                                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
                                item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                                item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, true);
                                continue;

                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.HCBJHNNGBHKLBOBKFEPBGPPHCEKMAIECAJIP:
                                if (e == null)
                                {
                                    continue;
                                }

                                // This type only calls ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1,
                                // true), and only for an e whose
                                // FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() and
                                // PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() are both false.
                                if (e.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() || e.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
                                {
                                    continue;
                                }

                                item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, true);
                                continue;

                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BMFFBGACPLPFBCHJDFCKGNFOHBLGLOCKHOHKG:
                                if (e == null)
                                {
                                    return;
                                }

                                // Unlike the other cases, a true
                                // PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() here returns from the
                                // whole method. Later items, the
                                // ICDFFBJFIMOGJJGMENJOEPIEIJJEIDNMJKMN call and the closing m step
                                // are all skipped for this e.
                                if (e.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
                                {
                                    return;
                                }

                                if (e.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() || item == null || item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() == null || e.GetClient() == null || e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null || e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF() == null)
                                {
                                    continue;
                                }

                                // An empty string sends the message below to the client through
                                // BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB with 1, and the item is
                                // skipped. This test matches only the empty string, not null.
                                if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "")
                                {
                                    e.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Error: No hay extradata", 1);
                                    continue;
                                }

                                // The value passed on is the second comma-separated field parsed
                                // as an int, so "a,12" gives 12. A string without a comma, or with
                                // a non-numeric second field, throws. The outer catch then logs it
                                // and the remaining items are not processed.
                                e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(int.Parse(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO.Split(',')[1]));
                                continue;

                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.HCLCHFDHNKHMECCEEJJMHNLHLEBHECNGIPOIL:
                                if (e == null || e.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
                                {
                                    continue;
                                }

                                // The item's string must be exactly "1", the same value the
                                // FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO case above writes when
                                // used.
                                if (e.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() || !(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "1") || item == null || e.GetClient() == null || e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                                {
                                    continue;
                                }

                                // e's DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK list is emptied before
                                // FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN() runs. Then
                                // BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK is reset and the item gets
                                // ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(3, true).
                                if (e.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Count > 0)
                                {
                                    e.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Clear();
                                }

                                e.FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN();
                                e.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = false;
                                item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(3, true);
                                continue;

                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BIJDLINJAIKPANMGIEONFLNLLEFJCCNLFPNEOB:
                                // This type acts only when e's
                                // GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA and
                                // IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD equal the item's
                                // KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() and
                                // JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(). It then calls
                                // PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO with the client, the item,
                                // 0 and false.
                                if (e.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA != item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() || e.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD != item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() || e == null || e.GetClient() == null || e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                                {
                                    continue;
                                }

                                item.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB().PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(e.GetClient(), item, 0, false);
                                continue;

                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.KLDEMJAFKGPIAOEJJCKPGLJECDMEGHJAMGNGM:
                                // This check compares the NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK and
                                // JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ pair used for the map
                                // lookup, not the GALL/IGOP pair. On a match, e receives
                                // NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(25).
                                if (e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK != item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() || e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ != item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() || e == null || e.GetClient() == null || e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                                {
                                    continue;
                                }

                                e.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(25);
                                continue;

                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BMNACGAINILGOOIFEEMCOLLIJMGOEFALABGO:
                                if (!e.LODHOCLCFNBJOKGNOEFFAGLCDMNNHIMAKECM() || string.IsNullOrEmpty(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO))
                                {
                                    continue;
                                }

                                DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
                                // This toggles between two looks. When
                                // CAGGKCBMMKBJCOGKCHMHNDONLKLKLANKMCIH is empty, the current Look
                                // is saved there and one field of the item's string is applied.
                                // The field is index 0 when PGCACOPCJIKHCODPKADEPDJGLPJIHKFDKNJJ()
                                // returns "m" and index 1 otherwise, so "x,y" applies x for "m".
                                // Otherwise the saved value is written back to Look and the store
                                // is emptied.
                                if (string.IsNullOrEmpty(e.CAGGKCBMMKBJCOGKCHMHNDONLKLKLANKMCIH))
                                {
                                    e.CAGGKCBMMKBJCOGKCHMHNDONLKLKLANKMCIH = habbo.Look;
                                    habbo.FJHGHOJANODABEHHIAMOIIAMOINCHLLPAGOK(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO.Split(',')[(habbo.PGCACOPCJIKHCODPKADEPDJGLPJIHKFDKNJJ() == "m") ? 0 : 1]);
                                }
                                else
                                {
                                    habbo.Look = e.CAGGKCBMMKBJCOGKCHMHNDONLKLKLANKMCIH;
                                    e.CAGGKCBMMKBJCOGKCHMHNDONLKLKLANKMCIH = string.Empty;
                                }
                                // The resulting Look is written with a parameterised UPDATE for
                                // GetId(). The using block disposes the database object after
                                // MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA runs.
                                using (CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
                                {
                                    dbClient.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE("UPDATE users SET look = @look WHERE `id` = @id LIMIT 1");
                                    dbClient.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("look", habbo.Look);
                                    dbClient.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("id", habbo.GetId());
                                    dbClient.MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
                                }
                                // The client receives an AMCHNKDBFPECCPGODKALGHCAODEEGIGPBAAO
                                // built with true.
                                // AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage sends one built
                                // with false.
                                e.GetClient().SendMessage(new AMCHNKDBFPECCPGODKALGHCAODEEGIGPBAAO(e, true));
                                AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new AMCHNKDBFPECCPGODKALGHCAODEEGIGPBAAO(e, false), false);
                                continue;

                            // Arrow is the only case that breaks out of the switch, so only Arrow
                            // items reach the linking code below.
                            case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Arrow:
                                break;

                            default:
                                continue;
                        }

                        // Linking runs when e's GALL/IGOP values match the item's
                        // KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD()/JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(),
                        // or when KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO is set. It also requires a
                        // client, a FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() result, and a false
                        // PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH().
                        if ((e.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA == item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() && e.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD == item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()) || e.KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO)
                        {
                            if (e.GetClient() != null && e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null && !e.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
                            {
                                // When JFDLLIAAHODEJALECIJILOHOKMCKGKMDLALI rejects the item for
                                // AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE,
                                // e.IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON() is called instead of
                                // linking.
                                if (!LJGBNINOLFNJNDJCLMCOECPIPPLKHGJEGMBG.JFDLLIAAHODEJALECIJILOHOKMCKGKMDLALI(item, AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE))
                                {
                                    e.IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON();
                                }
                                else
                                {
                                    // The linked item id comes from
                                    // ADLBOCFBLGGJGLBIEFGAJHGGFJBNADLKIHGE with the current
                                    // RoomId. PNOEGGGNAOIMMEJOFPMFACBCEKPIPPOCPEJM then maps that
                                    // id to a room id.
                                    int linkedItemId = LJGBNINOLFNJNDJCLMCOECPIPPLKHGJEGMBG.ADLBOCFBLGGJGLBIEFGAJHGGFJBNADLKIHGE(item, AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId);
                                    int linkedRoomId = LJGBNINOLFNJNDJCLMCOECPIPPLKHGJEGMBG.PNOEGGGNAOIMMEJOFPMFACBCEKPIPPOCPEJM(linkedItemId, AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE, false);
                                    // Unless PKHHEHELOBAFEHEIBOGFIAAMAGFIPIPOBHIA() is true, the
                                    // item string becomes "2" and is published with
                                    // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP and
                                    // ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, true). This happens
                                    // before either destination branch.
                                    if (!AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PKHHEHELOBAFEHEIBOGFIAAMAGFIPIPOBHIA())
                                    {
                                        item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "2";
                                        item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                                        item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, true);
                                    }

                                    // For a link within the same room, the linked item is fetched,
                                    // and if found it is passed with e and false to the game map's
                                    // GMBIFAMDKJOKFABLHNJBLKNNJNJMNIGIFGKI. A missing linked item
                                    // leaves e where it is.
                                    if (linkedRoomId == AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId)
                                    {
                                        LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF linkedItem = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(linkedItemId);
                                        if (linkedItem != null)
                                        {
                                            AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().GMBIFAMDKJOKFABLHNJBLKNNJNJMNIGIFGKI(e, linkedItem, false);
                                        }
                                    }
                                    else if (linkedRoomId != AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId)
                                    {
                                        // For a link to another room, four calls are made in order
                                        // on the client's FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO():
                                        // IHDNNNNPIECEPIMCIAOAPCIJBEEMINHFAAPE(true), then
                                        // JJALPJGMJELGPNIIOFLCEBCEABNINPOBPDEI with the room id,
                                        // then BEFNECMFEEBDMODHEIBLEFADCBIKGEBKBELP with the item
                                        // id, then MNFHEHHJFFBGIHCKAKEGABHABPKHECDMAJJD with the
                                        // room id and an empty string.
                                        if (e.GetClient() != null && e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null)
                                        {
                                            e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().IHDNNNNPIECEPIMCIAOAPCIJBEEMINHFAAPE(true);
                                            e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().JJALPJGMJELGPNIIOFLCEBCEABNINPOBPDEI(linkedRoomId);
                                            e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BEFNECMFEEBDMODHEIBLEFADCBIKGEBKBELP(linkedItemId);
                                            e.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MNFHEHHJFFBGIHCKAKEGABHABPKHECDMAJJD(linkedRoomId, "");
                                        }
                                    }
                                    else if (AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(linkedItemId) != null)
                                    {
                                        e.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF());
                                        e.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI, false, true);
                                    }
                                    else
                                    {
                                        e.IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON();
                                    }
                                }
                            }
                        }
                    }
                }

                // After the loop, ICDFFBJFIMOGJJGMENJOEPIEIJJEIDNMJKMN receives e and its position
                // values. It is not reached after an early return or an exception.
                ICDFFBJFIMOGJJGMENJOEPIEIJJEIDNMJKMN(e, e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                // This step runs only when m is still true, meaning the caller passed true and
                // FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() was false, and
                // ENHLJEPDEEAPKOCMKOEMCNJMPEMLPEBLPOMB() is true.
                if (m && AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.ENHLJEPDEEAPKOCMKOEMCNJMPEMLPEBLPOMB())
                {
                    AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.LHMNAMGJHJJJMOGLIFPNMACBLBLMJBBOBCJA().EDBMFPNKDICONJNBFAMPKNGCLFAIPEKHPAJA(e);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged as its full ex.ToString() through
                // HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO and is not rethrown. Changes made before
                // the throw stay in place.
                FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH.HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO(ex.ToString());
            }
        }
    }
}
