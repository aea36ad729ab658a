/*
 * Two interaction handlers for room items, each keeping the item's state in a string field that is
 * compared with "1" and "2". The first class moves an item from "1" to "2" when a nearby user uses
 * it, and its cycle handler moves it back. The second class acts on a use only when the item is
 * not at "1" and the two user ids stored on the item are both in the room. It then resets the
 * item, plays a sound, announces the report and the expulsion, and hands the expelled user's
 * client to the room's user manager. Both use handlers return early on any failed lookup or check,
 * so nothing changes unless every check passes.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ {
    /// <summary>
    /// Furniture item with two states, "1" and "2": a use from an adjacent user moves it from "1"
    /// to "2" and schedules a later cycle; the cycle handler moves it from "2" back to "1".
    /// </summary>
    public class IAOAGLKMHOILDBLIMIFOKIKAGPNDKBMBPOGB:MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            // Forces the state to "1" so the next use passes the check in the use handler below,
            // then pushes the update out.
            m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
            m.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(false);
            m.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
        }

        /// <summary>
        /// This handler has no effect for this item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m, int o, bool s)
        {
            if (e == null)
            {
                return;
            }
            // Finds the acting user by the id taken from the first argument; if that user is not
            // in the item's room, the lookup gives null and the use is ignored.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = m.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager()
                .LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (user == null)
            {
                return;
            }
            // Compares the user's two coordinates with the item's two; a false result ends the use
            // with nothing changed.
            if (!FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, m.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), m.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
            {
                return;
            }
            // Only an item at "1" changes, so a second use while it is already at "2" does nothing
            // until the cycle resets it.
            if (m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "1")
            {
                m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "2";
                m.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                // The first argument is twice the value read here, but never below 8: a value of 3
                // gives 6, which is raised to 8, while 10 gives 20.
                m.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(Math.Max(8, m.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().ECCMCCMFAINOMMEGJDBKHPABHABPMICFFHEK * 2), true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            // Reverses the transition made by a use, so a scheduled cycle on an item at "2"
            // returns it to "1", ready to be used again.
            if (e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "2")
            {
                e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
                e.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IAOAGLKMHOILDBLIMIFOKIKAGPNDKBMBPOGB()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }

    /// <summary>
    /// An alarm-style item: a use by a nearby user reports one stored user and expels another, then
    /// puts the item back to "1".
    /// </summary>
    internal class ICJEJIKIHGKLOKNLMMKCMONABFKOMIPNBPCM : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m, int o, bool s)
        {
            if (e == null)
            {
                return;
            }
            // Both the first argument's looked-up object and the item are needed for every later
            // step, so either being null ends the use.
            if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null || m == null)
            {
                return;
            }
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                return;
            }
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI reporter = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (reporter == null)
            {
                return;
            }
            // State "1" means the alarm is not armed; this class never sets any other value, so
            // arming happens outside it.
            if (m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "1")
            {
                return;
            }
            // The returned value must be 3 or less, so a result of 4 rejects the use and a result
            // of 3 accepts it.
            if (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.PFBLCLPPEPHLMJHPMOGMLLMMCEFJANPEEGBK(reporter.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, reporter.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ
                , m.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), m.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()) > 3)
            {
                return;
            }
            // Both target users come from ids stored on the item; either one missing from the
            // room, or being the reporter, cancels the whole action.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI expelledUser = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(m.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL);
            if (expelledUser == null)
            {
                return;
            }
            if (reporter == expelledUser)
            {
                return;
            }
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI reportedUser = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(m.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO);
            if (reportedUser == null)
            {
                return;
            }
            if (reporter == reportedUser)
            {
                return;
            }
            // The state goes back to "1" first, so any further use stops at the check above until
            // the item is armed again.
            m.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
            m.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
            m.BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ = 0;
            room.LLFGJPELOPNLPHOANKHEPFDBFPGFHIPDGKPL("59|alarm_emergencymeeting.wav");
            // Tells the room, in Spanish, that the reporter used the alarm to report the reported
            // user's body; the second message says the expelled user has been removed from the
            // room.
            room.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(-1, string.Concat(reporter.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), " usó la alarma para reportar el cuerpo de ", reportedUser.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE()), 0, 34), false);
            room.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(-1, string.Concat(expelledUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL()
                , " ha sido expulsado de la sala"), 0, 34), false);
            // The flag is set on the expelled user before their client is passed to the user
            // manager call.
            expelledUser.BOEGKCNCELBKEKBLHHNGOECMFLLGBCOBKNLG = true;
            room.GetRoomUserManager().KGGOPOCEALDGJJILKNFHHJPGMBEHEIHEKOFE(
                expelledUser.GetClient(), true);
            // Requests a cycle with a delay of 1.
            m.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, true);
        }

        /// <summary>
        /// This handler has no effect for this item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICJEJIKIHGKLOKNLMMKCMONABFKOMIPNBPCM()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
