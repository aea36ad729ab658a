using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
    /// <summary>
    /// The two-user lock's confirmation (declared nowhere; written from its caller, the lock
    /// interactor EEMAMN…, which sends it to both users): the lock item's id.
    /// </summary>
    internal class IJMMALLAPDIHAPBPFCNIOJOFFLIHGHDAHDIL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IJMMALLAPDIHAPBPFCNIOJOFFLIHGHDAHDIL(int itemId) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.IJMMALLAPDIHAPBPFCNIOJOFFLIHGHDAHDIL)
        {
            WriteInteger(itemId);
        }
    }
}
