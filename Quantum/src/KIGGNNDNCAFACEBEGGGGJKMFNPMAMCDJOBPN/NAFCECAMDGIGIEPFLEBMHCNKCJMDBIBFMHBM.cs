/*
 * Builds the command keyed "command_lay", which shows the text "¡Rango!" to e with code 34 and
 * then passes 60 to NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM on the object from
 * NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF(). The caller is found through the room reached from e
 * rather than through m.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;

namespace KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN
{
    class NAFCECAMDGIGIEPFLEBMHCNKCJMDBIBFMHBM : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
    {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() { return "command_lay"; }
        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() { return ""; }
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() { return "¡Rango!"; }
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP m, string[] o)
        {
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().GetRoomUserManager()).BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            if (user == null)
            {
                return;
            }
            // The command is refused when PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() is true or
            // NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL is any non-zero value, while a missing user,
            // checked above, returns without a message.
            if (user.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() == true || user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != 0)
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes hacer eso ahora mismo", 1);
                return;
            }
            e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Rango!", 34);
            e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(60);
        }
    }
}
