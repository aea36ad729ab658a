using System.Runtime.CompilerServices;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;

namespace GBEEMNNANFIFKNLCIAKDDEEMGJFNBFDIMCPG
{
    /// <summary>
    /// The number a wired box's kind goes out under (ILECCH… writes it): the number the kind
    /// carries, which is its box's.
    /// </summary>
    internal static class CJNACLAFFIBDOAHDKABNMLIHNLMKCHBBAJIB
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LPEDIPAGKNAHAOKALNDBMICPECLPBFGCDMFF(HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP kind) => (int)kind;
    }
}
