/*
 * Puts the session's room user into a sitting state when nothing blocks it. It checks the session
 * and MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN, then fetches the user by GetId from the room that
 * INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC returns. It returns early on a "lay" or "sit" entry, when
 * PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH or FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK holds, or when
 * NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL is nonzero. Otherwise it makes
 * NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC even, adds the "sit" entry and sets two flags.
 */
using System.Runtime.CompilerServices;

namespace ABHMHKJHHKNCIOCKOAIHAMFOLKAGEIJKEJIB
{
    class SitEvent : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            if (session == null || session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return;
            }

            if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (user == null)
            {
                return;
            }

            // A user that already has a "lay" entry is not made to sit.
            if (user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("lay") || user.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() || user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
            {
                return;
            }

            if ((int)user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != 0)
            {
                return;
            }

            // Checking for "sit" first means Add below never gets a key that is already present,
            // so a repeated request changes nothing.
            if (user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("sit"))
            {
                return;
            }

            // An odd value is lowered to the even value below it; for example, 3 becomes 2, while
            // 4 stays 4.
            if (user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC % 2 != 0)
            {
                user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC--;
            }

            user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Add("sit", "0.65");
            user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
            user.PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SitEvent()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
