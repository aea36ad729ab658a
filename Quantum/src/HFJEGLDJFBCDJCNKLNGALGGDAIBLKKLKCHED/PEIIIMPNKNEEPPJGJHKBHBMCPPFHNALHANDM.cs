using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED
{
    /// <summary>
    /// A friend that cannot be followed (declared nowhere; written from its caller, GDMHGK…'s
    /// follow handler, which gives it the reason's number): the number.
    /// </summary>
    public class PEIIIMPNKNEEPPJGJHKBHBMCPPFHNALHANDM : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PEIIIMPNKNEEPPJGJHKBHBMCPPFHNALHANDM(int reason) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2504)
        {
            WriteInteger(reason);
        }
    }
}
