using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG
{
    // The wall item removal's constructor: it reads the item, so it comes in with the block.
    internal partial class NFCJKGMBGCFADKKNLNCLJHCENMHJMKFGDDED
    {
        /// <summary>
        /// A wall item taken out of the room: its id as the wall items list writes it (a string),
        /// then the id its callers hand over (the picker's, or -1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NFCJKGMBGCFADKKNLNCLJHCENMHJMKFGDDED(global::FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, int m) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.NFCJKGMBGCFADKKNLNCLJHCENMHJMKFGDDED)
        {
            WriteString(e.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO.ToString());
            WriteInteger(m);
        }
    }
}
