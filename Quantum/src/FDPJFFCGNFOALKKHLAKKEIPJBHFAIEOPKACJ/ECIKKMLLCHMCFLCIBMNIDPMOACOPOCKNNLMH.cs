namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    /// <summary>
    /// The wired boxes (kinds 182, 183 and 185, the kinds the item and the room's wired component
    /// count as wired): a use by a player with rights lights a box the room's wired component
    /// holds, as the other version's wired interactor (Quantum.Core.InteractorWired) does. The
    /// settings screens it then opens need composers no file here declares, so none is sent.
    /// </summary>
    public class ECIKKMLLCHMCFLCIBMNIDPMOACOPOCKNNLMH : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
        {
            if (session == null || item == null || !hasRights)
            {
                return;
            }
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
            NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box;
            // Only items the room's wired component holds a box for are wired boxes.
            if (room == null || !room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FLCEHNGOCNJAHBGPONJACKJMDKMGCBHFGIAI(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out box))
            {
                return;
            }
            // The box lights up on every use by a player with rights, and its cycle is asked for
            // two turns later, as that interactor asks.
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
            item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
            item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(2, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ECIKKMLLCHMCFLCIBMNIDPMOACOPOCKNNLMH()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
