/*
 * Reads an amount from m and clamps a negative amount to 0. It then finds the room through e and
 * the room's user entry for the id from e. The amount is passed to that entry only when it is
 * nonzero and equals a value read through e. A null room, a missing user entry or a failed check
 * ends the handler without changes.
 */
using System.Runtime.CompilerServices;

namespace FAFFLHGCHJCEMIFNHGHOGHNJMKFEPINBNKBB
{
    class NBFLDIGHDPDGKPOMHKEOJFLKDJEIIJCDMDKP : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            int amount = m.PopInt();
            // For example, -5 becomes 0, which the zero check below rejects, so a negative amount
            // never reaches the final call.
            if (amount < 0)
                amount = 0;

            // Both casts are direct casts. A returned object of another type throws
            // InvalidCastException, while a null passes through and is caught by the null check.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
                return;

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (user == null)
                return;

            // This zero test comes after the room and user lookups, so those lookups still run
            // when the amount is zero.
            if (amount == 0)
                return;

            // The amount must match this value exactly. If the value is 3, a request for 3 is
            // applied and a request for 2 is dropped.
            if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() != amount)
                return;

            user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(amount);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NBFLDIGHDPDGKPOMHKEOJFLKDJEIIJCDMDKP()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
