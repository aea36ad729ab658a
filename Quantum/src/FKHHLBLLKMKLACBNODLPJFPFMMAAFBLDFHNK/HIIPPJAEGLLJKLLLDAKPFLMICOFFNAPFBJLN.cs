/*
 * Adds entries to a room and removes them, and answers lookups about them. Entries live in two
 * concurrent dictionaries: NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG is keyed by a per-room counter
 * value assigned when the entry is created, and KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM is the one
 * whose values are scanned. Creating an entry registers it, places it and sends status messages.
 * It then notifies the handlers of the scanned entries and ends with one of two follow-ups.
 * Removal clears the entry's tile and deletes it from both dictionaries, keyed the same way, then
 * broadcasts a message keyed by its MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ value.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using log4net;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
{
    /// <summary>
    /// Removes the entry with the given id. The flag is only passed on to the entry's handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void KECNDGLLMBMEIBCKFABICJLEKHCEMDCFFHOE(int id, bool flag)
    {
        BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(id);
        // If the lookup returns null or the entry fails its own check, nothing is changed.
        if (user == null || !user.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
        {
            return;
        }

        // The tile is updated on the game map before the entry leaves any dictionary.
        UpdateMapTile(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap(), user, GetTilePoint(user));

        BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI removed;
        // CheckTile picks the key: NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL of
        // LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI when true, otherwise
        // LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO of IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF. A missing
        // key makes TryRemove return false, and that result is ignored.
        KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.TryRemove(CheckTile(user) ? user.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL : user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out removed);
        // The counter drops only for entries the CheckTile check flags, so it stays equal to the number
        // of such entries still in the room.
        if (CheckTile(user))
        {
            BCONGDPDENELKECJGCBFEOOGNMOMFHBMMLJE--;
        }

        LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(user);

        IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF handler = user.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF;
        // An entry without a handler skips SetHandlerState, and the flag then has no effect.
        if (handler != null)
        {
            SetHandlerState(handler, flag);
        }

        AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.HLNDMBKCLNJCEIFNBIHKEDKEHJOABMFJIBAK(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ), false);
        // Uses the key that MLKHLHCILECMKCEDJJGEBKLOPOBJDGIJHMFI assigned when the entry was
        // created, so the entry also leaves the per-room registry.
        NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG.TryRemove(user.BKCENFLOBNFLCNHGOMKALJAMBICHPFOJCBGH, out removed);
    }

    /// <summary>
    /// Returns false as soon as a non-null entry in the scanned dictionary has
    /// IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM set. A null dictionary, an empty one, or one with no
    /// such entry gives true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool PBOKOMLDKBBANPBELBKCOCFMFDCICDLKKAHN()
    {
        if (KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM == null)
        {
            return true;
        }

        foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI current in KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.Values)
        {
            if (current != null && current.IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM)
            {
                return false;
            }
        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI LCNCGEPGJMBDBLEFKADMIGNEPMCHCCEPLFMB(int x, int y)
    {
        // Looks up whatever is stored at point (x, y) of the room map and casts it to the entry
        // type. A null result stays null.
        return (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI) GetMapEntry(GetRoom(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), new Point(x, y));
    }

    /// <summary>
    /// Creates and places the entry for a session. Returns false when the registry key is already
    /// taken or the map has no model, and true once every step has run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool MLKHLHCILECMKCEDJJGEBKLOPOBJDGIJHMFI(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session)
    {
        int habboId = GetUserValue(GetSessionData(session));
        int roomId = GetRoomId(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
        // The counter is incremented first. Example: with a counter of 4, the entry gets 5 and the
        // counter is left at 5.
        int virtualId = ++EPBBNBOKJKEDNENJNOGLJGEELIMEFAJHALFO;
        BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = new BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI(habboId, roomId, virtualId, AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)
        {
            CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP = GetUserValue(GetSessionData(session))
        };
        // A second, separate counter supplies the registry key. It is also pre-incremented, so
        // keys start at 1.
        user.BKCENFLOBNFLCNHGOMKALJAMBICHPFOJCBGH = ++MNLGAHJMFBABOCHLHJNCEGKLGGPHGDDIINHF;

        SetUserValue(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), 0);
        // TryAdd fails on a duplicate key, and the method then returns before the room count is
        // increased.
        if (!NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG.TryAdd(user.BKCENFLOBNFLCNHGOMKALJAMBICHPFOJCBGH, user))
        {
            return false;
        }
        // The room's count of users (its idle check and the idle unload read it).
        HDBAKHADCMHFAGGLDJLMMFFGKNDBGHALDAKE++;

        ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) GetSessionData(session)).CFICFNKPODEMCJOKPEOOFMIDNLFFPAIGLPED(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId);

        KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD model = (KBOABLLLIKAJNKACKJJNEKGEHPKAENEKLCLD) GetMapData(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap());
        // Without map data there is no position to place the entry at.
        if (model == null)
        {
            return false;
        }

        // The inner test repeats GetUserFlag, so only the GetTileState check decides between the two branches. When
        // GetTileState is true, no position is set here at all.
        if (GetUserFlag(GetSessionData(session)))
        {
            if (!GetTileState(user) && GetUserFlag(GetSessionData(session)))
            {
                // The item is looked up with a value taken from the session's user. When no item
                // is found, the entry is placed at the model's three stored values instead.
                FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(GetUserCount(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
                if (item == null)
                {
                    user.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(model.GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI, model.FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL, model.LJKOPEJIJJPGDNOJKIAMOCJNANECLDHABOLO);
                    user.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(model.DGJIILBEADBMMFMIJDGBOHFIGICFNBLEEDJE, false, true);
                    user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
                }
                else
                {
                    item.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true);
                    // The item's state string follows its type. A Teleport item goes from "1" here
                    // to "2" below, and any other type goes from "2" to "0".
                    item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP) GetModelData(item)).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Teleport ? "1" : "2";
                    item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);

                    // The entry takes the item's coordinates and its third value rather than the
                    // model's.
                    user.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF());
                    user.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI, false, true);

                    // The item records the same user value that was used to build the entry.
                    item.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = GetUserValue(GetSessionData(session));
                    item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Teleport ? "2" : "0";
                    SetModelFlags(item, false, true);
                }
            }
        }
        else
        {
            // When GetFlag is false, the model's stored position is overwritten with a square the
            // map chooses and the value it reports for that square. This changes the shared model
            // that later entries also read.
            if (!GetFlag(model))
            {
                Point square = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().HKBELNHBNBHHMGNDOJODINEDGFGOBCCNBPKH(false);
                model.GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI = square.X;
                model.FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL = square.Y;
                model.LJKOPEJIJJPGDNOJKIAMOCJNANECLDHABOLO = AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().CGAJLJGMBJJHMIMAANAHFHIOPHDKJHHAHIFN(square);
            }

            user.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(model.GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI, model.FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL, model.LJKOPEJIJJPGDNOJKIAMOCJNANECLDHABOLO);
            user.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(model.DGJIILBEADBMMFMIJDGBOHFIGICFNBLEEDJE, false, true);
        }

        // The checks run in order and only the first match counts. The "flatctrl" values set are
        // "3", "1", "3" or "0", and the first three branches send levels 5, 1 and 3.
        if (AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, true, false))
        {
            user.CNIIBLABNCGAODECBKCIGKEDGCPMPNNHGJPI("flatctrl", "3");
            SendComposer(session, new NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP.LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE(session, GetRoomId(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), 5));
            session.SendMessage(new NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP.NDHLMACNCDEOAEIPCBDPKJGEJBINJGDGNACB(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId));
        }
        else if (AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() == null && AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, false, false))
        {
            // This branch is reached only when KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA returns null
            // and the second permission check passes.
            SetTileStrings(user, "flatctrl", "1");
            session.SendMessage(new NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP.LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE(session, AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId, 1));
        }
        else if (GetListValue(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE) != null && AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, false, true))
        {
            // This branch requires GetListValue to be non-null and the third permission check to
            // pass.
            SetTileStrings(user, "flatctrl", "3");
            session.SendMessage(new NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP.LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE(session, GetRoomId(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), 3));
        }
        else
        {
            // Fallback when no check passes: status "0" and a different composer.
            user.CNIIBLABNCGAODECBKCIGKEDGCPMPNNHGJPI("flatctrl", "0");
            SendComposer(session, new NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP.MCBEPMAOPKJOMLJGDPHJJCHFHMGDHOPHGIFD(GetRoomId(AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)));
        }

        // The broadcast holds only the new entry and is sent after its "flatctrl" status has been
        // set.
        AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.MLGMOGDAIIFEOJNEMGFAJLOJGECEACIEIAOJ(new[] { user }), false);
        // With the null-conditional call, a null object yields null, null > 0 is false, and no
        // effect message is sent.
        if (((JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG)GetUserObject(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))?.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() > 0)
        {
            AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.PKAKHOKADIPKIKKOPAAKFCPPAMMICLMACDKI(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, GetEffectId(GetUserObject(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))), false);
        }

        user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;

        // Each scanned entry that has a handler receives the new entry, while null entries and
        // null handlers are skipped.
        foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI bot in KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM.Values)
        {
            if (bot == null || bot.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF == null)
            {
                continue;
            }

            bot.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF.KNLAOHCADFJEFOCPHILCFAFOGFDCMEINPPAN(user);
        }

        COLGBINLMLLEBFHOKCBJBJONOKOFJNNNNILH.AFDJHGLCDGOOBKAILJDELPJENLLMLAGEKFFM entry;
        // The conditions short-circuit, so the looked-up entry is read only when forced effects
        // are not disabled and the lookup succeeded. The effect is applied only when its value is
        // above 0.
        if (!GetDisableForcedEffects(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()) && ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO) GetEnvironment()).BHBFDIDEMJDFDIDPDMGFMDGDOMGHLOLCLLPD().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(GetUserNumber(GetSessionData(session)), out entry) && entry.MPMMGLCHJHCDOKBGHGHLKCLJGPICFJMNMNPI() > 0)
        {
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) GetSessionData(session)).NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(entry.MPMMGLCHJHCDOKBGHGHLKCLJGPICFJMNMNPI());
        }

        // Records the current local time on the room.
        AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.DMPGNPOPKDIEFHGHKAPOEAPLEALBNLBONNMF(DateTime.Now);

        // Only one of the two follow-ups runs: either RefreshUser, or the asynchronous routine below.
        if (((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) GetSessionData(session)).KLLCOINIPCMIMIKCDLEDJAFCCCHCABIAKPPH())
        {
            RefreshUser(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO());
        }
        else
        {
            OnUserEnteredRoomDelayed(session);
        }

        // Reached only after the entry is registered, placed, announced and followed up.
        return true;
    }
}
}
