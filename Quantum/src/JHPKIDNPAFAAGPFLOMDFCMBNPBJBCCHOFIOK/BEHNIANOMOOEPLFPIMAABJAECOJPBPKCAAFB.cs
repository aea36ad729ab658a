using System.Runtime.CompilerServices;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    /// <summary>
    /// The client release a session speaks, as the release handler attaches it to the session
    /// (the packet manager's KDJEEJ… gives one per release): which release it is, and its number,
    /// by which rooms group their users to encode a packet once per release.
    /// </summary>
    public partial class BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB
    {
        public readonly int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;

        public CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB(CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ revision)
        {
            CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ = revision;
            LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO = (int)revision;
        }
    }
}
