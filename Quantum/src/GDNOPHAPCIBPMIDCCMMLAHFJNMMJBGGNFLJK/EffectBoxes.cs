using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    /// <summary>
    /// Effect 50, the reward-points box the same two handlers guard (EffectGiveRewardPoints). Nothing
    /// in the code says what it gives or how much: it keeps and saves its settings and acts on nothing.
    /// </summary>
    internal class PHEOHOMDPCKBOKBIJAEEDOBFKJGILMGIHLJP : EffectBoxBase
    {
        public PHEOHOMDPCKBOKBIJAEEDOBFKJGILMGIHLJP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveRewardPoints)
        {
        }
    }

    // Effects 26 and 27: the wired component counts them with the furniture movers 28 and 33 (an
    // item one of them holds is not taken by another), so they select items as movers do; nothing
    // says where they move them, so they keep and save their settings and move nothing.

    internal class DDKCMJCNADGBPPMINBOOHDJOONAABIGBINLG : EffectBoxBase
    {
        public DDKCMJCNADGBPPMINBOOHDJOONAABIGBINLG(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)26)
        {
        }

        /// <summary>
        /// An item another moving box stacked with this one already holds is not taken (the wired
        /// component's check for kinds 26, 27, 28 and 33, as the other movers make it).
        /// </summary>
        protected override bool CanSelect(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            return !GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().IMANAGKCPNHDLCJADJKECOLBGOFLAKBIMADP(this, item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
        }
    }

    internal class FDJEGJAAHCONDADOGBPADIOMFKGBHPFFGEJE : EffectBoxBase
    {
        public FDJEGJAAHCONDADOGBPADIOMFKGBHPFFGEJE(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)27)
        {
        }

        /// <summary>
        /// An item another moving box stacked with this one already holds is not taken (the wired
        /// component's check for kinds 26, 27, 28 and 33, as the other movers make it).
        /// </summary>
        protected override bool CanSelect(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            return !GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().IMANAGKCPNHDLCJADJKECOLBGOFLAKBIMADP(this, item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
        }
    }

    // Effects 19, 20, 23, 24, 29, 31, 32, 40, 41, 46 and 47: nothing in the code names these
    // kinds or says what they do. Each keeps and saves its settings (text, selected items, delay)
    // and acts on nothing.

    internal class EMNDLBNGKDIMJJGDMCFCDBFBMOEOMJOGPLAM : EffectBoxBase
    {
        public EMNDLBNGKDIMJJGDMCFCDBFBMOEOMJOGPLAM(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)19)
        {
        }
    }

    internal class BLJPEPHIKCOJJNNNLGADDDDLPMBALBBLMADL : EffectBoxBase
    {
        public BLJPEPHIKCOJJNNNLGADDDDLPMBALBBLMADL(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)20)
        {
        }
    }

    internal class OKJLDHNCJMKMKHKDOBECDLNFEJEOGIHMNAMN : EffectBoxBase
    {
        public OKJLDHNCJMKMKHKDOBECDLNFEJEOGIHMNAMN(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)23)
        {
        }
    }

    internal class NIBBIMOJMOBGEPBCMKBAAIAEHLFFGEIODDDG : EffectBoxBase
    {
        public NIBBIMOJMOBGEPBCMKBAAIAEHLFFGEIODDDG(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)24)
        {
        }
    }

    internal class MJGGKGPGHJMGLAGDDKICDJIHODOKLLKDLIBN : EffectBoxBase
    {
        public MJGGKGPGHJMGLAGDDKICDJIHODOKLLKDLIBN(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)29)
        {
        }
    }

    internal class GIEBAKFMIMKMFAMONAHAHJOKKLKKJNCHBCHN : EffectBoxBase
    {
        public GIEBAKFMIMKMFAMONAHAHJOKKLKKJNCHBCHN(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)31)
        {
        }
    }

    internal class GOCHCIPOJPIODDAGKHALKICDCEJBJKEJNMDF : EffectBoxBase
    {
        public GOCHCIPOJPIODDAGKHALKICDCEJBJKEJNMDF(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)32)
        {
        }
    }

    internal class GODOJMBJHKPMNNACJLKKJGEIKICPCKCGKCNI : EffectBoxBase
    {
        public GODOJMBJHKPMNNACJLKKJGEIKICPCKCGKCNI(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)40)
        {
        }
    }

    internal class DENKOBLJMMCOIHBPBDGBPGAPLDOBBBCKOJIE : EffectBoxBase
    {
        public DENKOBLJMMCOIHBPBDGBPGAPLDOBBBCKOJIE(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)41)
        {
        }
    }

    internal class MDAHCIKNLLJKKLACEABMBBKDLGIFHIJFMAKE : EffectBoxBase
    {
        public MDAHCIKNLLJKKLACEABMBBKDLGIFHIJFMAKE(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)46)
        {
        }
    }

    internal class CLNDKHCDOEDGEBFEILGNFDNICBDJGGKINCLJ : EffectBoxBase
    {
        public CLNDKHCDOEDGEBFEILGNFDNICBDJGGKINCLJ(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)47)
        {
        }
    }
}
