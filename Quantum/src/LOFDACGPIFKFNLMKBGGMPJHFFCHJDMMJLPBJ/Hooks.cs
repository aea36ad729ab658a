using System.Runtime.CompilerServices;

namespace LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ
{
    // The per-instance hooks the group handlers' constructors call (declared nowhere): the handlers
    // hold no state of their own, so each is empty.
    partial class CEKIAGDBLPLFMLGHDGJBNDGINHEKJMINIAFP
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void frc(object instance)
        {
        }
    }

    partial class FHJCKOHBIIENLEBKDKFPJNBECJIBJMDHBIDI
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void fpz(object instance)
        {
        }
    }

    partial class HKOPKDBIHFJDAHMOCFEOAEAHJKAOPOIKOMAH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void fqj(object instance)
        {
        }
    }

    partial class NHPBDJLGMINDMHEOCFALEJDFNMDPLGFAIDPD
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void frj(object instance)
        {
        }
    }
}
