using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    public sealed partial class GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI
    {
        private readonly ConcurrentDictionary<CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ, BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB> _releases =
            new ConcurrentDictionary<CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ, BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB>();

        /// <summary>
        /// The release the release handler attaches to a session: one per release, shared by
        /// every session that speaks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB KDJEEJLFEDECMLCHBPJDNPHMHPPLNKFDJEFM(CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ revision)
        {
            return _releases.GetOrAdd(revision, key => new BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB(key));
        }
    }
}
