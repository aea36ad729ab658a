/*
 * Builds the command keyed "command_hidetoolbar", which reads nothing from m or o and only sends
 * the bare message "13|" to e.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;

namespace KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN
{
    class JKAIDMIEHIDCCOFJFGGINNKGLPFOPAPGFOIF : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
    {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() { return "command_hidetoolbar"; }
        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() { return ""; }
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() { return "Ocultar/Mostrar la interfaz"; }
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP m, string[] o)
        {
            // When OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI() on e returns null, a message with code 1
            // is shown instead and "13|" is not sent.
            if(e.OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI() == null)
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Vaya! No se puede completar la acción", 1);
                return;
            }
            e.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("13|");
        }
    }
}
