using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;

namespace EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK
{
    /// <summary>
    /// Trigger 7: the room fires kind 7, with no values, when its game starts (the game timer
    /// HCFCLB…, started by hand or by a box); it runs its stack.
    /// </summary>
    internal class CJKEKDIHCCEJMDLAKHMMHOLCGPFNFHNCBOAF : TriggerBoxBase
    {
        public CJKEKDIHCCEJMDLAKHMMHOLCGPFNFHNCBOAF(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)7)
        {
        }
    }

    /// <summary>
    /// Trigger 8: the room fires kind 8, with no values, when a game round ends other than by a
    /// user (the freeze game DBFHEP…); it runs its stack.
    /// </summary>
    internal class PINIFIOOHILFBKOKJFPCEKHFKKBOJDNPAGGF : TriggerBoxBase
    {
        public PINIFIOOHILFBKOKJFPCEKHFKKBOJDNPAGGF(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)8)
        {
        }
    }

    // Triggers 3, 5, 6, 10, 13 and 15: nothing in the code fires these kinds or says what they
    // wait for. Each keeps and saves its settings and, were its kind fired, runs its stack as
    // every trigger does.

    internal class OBMAELDGHGFCOKILJOFOLMFKDNMCNIEPPNKF : TriggerBoxBase
    {
        public OBMAELDGHGFCOKILJOFOLMFKDNMCNIEPPNKF(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)3)
        {
        }
    }

    internal class MHAEFAHFODBABHLMMMHGJHOMABGAAPHDKENE : TriggerBoxBase
    {
        public MHAEFAHFODBABHLMMMHGJHOMABGAAPHDKENE(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)5)
        {
        }
    }

    internal class ODIGGHFNBMFKJODDGDIEMCIIEPINHBICPCKC : TriggerBoxBase
    {
        public ODIGGHFNBMFKJODDGDIEMCIIEPINHBICPCKC(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)6)
        {
        }
    }

    internal class PJKDIICEFDJBFOBMKANJNAHGJAJBCIOPJLNJ : TriggerBoxBase
    {
        public PJKDIICEFDJBFOBMKANJNAHGJAJBCIOPJLNJ(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)10)
        {
        }
    }

    internal class KEKKCHOALIHLFGKPIFNMNOIJILJEHCPGEFKN : TriggerBoxBase
    {
        public KEKKCHOALIHLFGKPIFNMNOIJILJEHCPGEFKN(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)13)
        {
        }
    }

    internal class ENFIECCCNDNMGPHFEFLFJDGJOPGKNIPBEBIA : TriggerBoxBase
    {
        public ENFIECCCNDNMGPHFEFLFJDGJOPGKNIPBEBIA(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)15)
        {
        }
    }
}
