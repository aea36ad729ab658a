/*
 * Builds the command keyed "command_expwalking", which flips a boolean flag on the object returned
 * by e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() and reports the new state both as text and as two
 * "33|" messages. It checks e first, then looks the caller up by id in the room user manager taken
 * from m, and refuses when that user's MJBBIHNBMKHFONNBEHNBKFIPLFGMDKGAPBNE flag is set.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN
{
    class LKCPHFBFJPGHAFFOHKMFDOKDADFCDJHGFHJA : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
    {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() { return "command_expwalking"; }
        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() { return ""; }
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() { return "Controlar a tu personaje con el teclado"; }
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP m, string[] o)
        {
            if(e.OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI() == null)
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Error: El comando no se pudo ejecutar correctamente, por favor reinicia el hotel", 1);
                return;
            }
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)m.GetRoomUserManager()).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            // A caller not found in this room ends the command without any message.
            if(user == null)
            {
                return;
            }
            if(user.MJBBIHNBMKHFONNBEHNBKFIPLFGMDKGAPBNE == true)
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes hacer eso ahora mismo.", 1);
                return;
            }
            // The flag is flipped before it is read back, so the text and the "a" message below
            // show the new value: if the getter returned false, the setter gets true and the text
            // reads "activado".
            e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().CMJICNNANMBPCOBCAPMNNDHGCOHIDHCGHBHD(!e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().AIPMCFEFDCFCNPGJGOAHMKMHPMBMFICGANNO());
            e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Truco " + (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().AIPMCFEFDCFCNPGJGOAHMKMHPMBMFICGANNO() == true ? "activado, usa las flechas de tu teclado para moverte." : "desactivado"), 1);
            e.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("33|a," + ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.BoolToEnum(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().AIPMCFEFDCFCNPGJGOAHMKMHPMBMFICGANNO()));
            // The "s" message carries the value from PBOKMNABBKHBNPHEHLOABEOBBPIBFFDGBLHA() and
            // always follows the "a" message.
            e.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("33|s," + ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.PBOKMNABBKHBNPHEHLOABEOBBPIBFFDGBLHA());
            return;
        }
    }
}
