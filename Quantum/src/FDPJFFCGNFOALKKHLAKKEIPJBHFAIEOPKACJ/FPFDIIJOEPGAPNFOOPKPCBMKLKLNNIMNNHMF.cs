/*
 * Forwards a trigger on an item to the object the item returns from
 * LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD, by calling that object's
 * EPEGIEIANNMNFCFDGIJMBEIDBFKILAOAENOO. JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH does this through
 * GetItemRoom and NotifyRoom, with no null checks. The three methods that take a user argument
 * have empty bodies, and the constructor calls the static JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO
 * directly.
 */
#nullable disable

using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    public class FPFDIIJOEPGAPNFOOPKPCBMKLKLNNIMNNHMF : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        /// <summary>
        /// Empty body, so nothing happens for this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
        }

        /// <summary>
        /// Also empty, so the item is left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
        }

        /// <summary>
        /// Empty as well, so o and s have no effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m, int o, bool s)
        {
        }

        /// <summary>
        /// Neither helper checks for null. A null item, or a null result from
        /// LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD, makes the member call throw
        /// NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            NotifyRoom(GetItemRoom((object)e));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FPFDIIJOEPGAPNFOOPKPCBMKLKLNNIMNNHMF()
        {
            // This class has no InitializeRuntime helper, so the constructor makes the static call
            // itself.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemRoom(object e)
        {
            // Casts e to the item type and returns its LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD result
            // as object.
            return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e).LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
        }

        /// <summary>
        /// Casts e to LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP and calls
        /// EPEGIEIANNMNFCFDGIJMBEIDBFKILAOAENOO. An object of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void NotifyRoom(object e)
        {
            ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).EPEGIEIANNMNFCFDGIJMBEIDBFKILAOAENOO();
        }

        /// <summary>
        /// Returns true in every case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Returns false in every case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
