namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    // The interactors the item's interactor factory (LOLBNPNL….MNOHLMPK…) names for kinds that no
    // file gives a behaviour for: no class of these names ships, no other file names them or acts
    // on these kinds by number, and the kinds' names in FPLOEC… are numbered by guess. Each takes
    // placing, pickup, use and wired without an effect of its own; the factory keeps these kinds
    // from the default interactor's state toggle.

    /// <summary>
    /// What the interactors below share: placing, pickup, use and wired, each without an effect.
    /// </summary>
    public abstract class InteractorWithoutEffect : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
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
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected InteractorWithoutEffect()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }

    /// <summary>
    /// The interactor of kinds 38, 50, 63, 105, 112, 147 and 153.
    /// </summary>
    public class LDDEHMEJIFBNDMOMHOEGAFEEPLBLIONBHFLP : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 58.
    /// </summary>
    public class NEIKPHELMCHEJBHEEGKLIODKCDNLOINPNGCD : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 86.
    /// </summary>
    public class PBIJFNAHBIADDKIEDIPHEPGPMCADCHENHLDG : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kinds 87 to 90.
    /// </summary>
    public class DGOBKHAJBMBKMPHHKMNGDIIAKNNPGNOHKODH : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 114.
    /// </summary>
    public class OIMKKIGKMKHGCBADJKGBBAPJEPHDNJPBIAAB : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 116.
    /// </summary>
    public class PKLKLBGJOPNIONEHEKCHBMLDGLNEMIKAHFGM : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 126.
    /// </summary>
    public class KJGPKCHLDKGEPKEAGELLMCBJPPMMMNCNOLLC : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 129.
    /// </summary>
    public class OJLMLJPOLEEIFJHIMIPNONEMGANMFKLPKJBK : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 132.
    /// </summary>
    public class DJGFKLHFMPAMNLFLHCNDEGIFCHNDIIOBALCE : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 133.
    /// </summary>
    public class EJNJHCCIAEOHLOKODLDAFIKKPDOINMBLNHPG : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 135.
    /// </summary>
    public class PIABDMLFOFALIMJPHBDDMIBHHPGANBIBIJHP : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 145.
    /// </summary>
    public class JMBFJIMMLLJPPNFHKIONFBNCKLIHKFMDKPFO : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 155.
    /// </summary>
    public class FJLHEJGJCNBPCGAOIBADNPAFAKBNPHLEIJCJ : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 160.
    /// </summary>
    public class NBEDOLIBOFCOHINJDIKOOHDJAAPDCMBGELPG : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 161.
    /// </summary>
    public class OCENELADFPDHHEHCPLAPDDJFFOFBMCDBGCCA : InteractorWithoutEffect
    {
    }

    /// <summary>
    /// The interactor of kind 172.
    /// </summary>
    public class JGBFHECAPPMGBPFCHNNFJDPEMFDNFEGEGCJK : InteractorWithoutEffect
    {
    }
}
