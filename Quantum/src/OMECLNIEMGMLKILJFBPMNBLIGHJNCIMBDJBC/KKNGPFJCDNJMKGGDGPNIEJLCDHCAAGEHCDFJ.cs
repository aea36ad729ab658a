using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC
{
    /// <summary>
    /// A pet's training (declared nowhere; written from its caller, KNODLD…'s DEOFMC…, which hands
    /// over the pet's id and its level): the id, then the level.
    /// </summary>
    internal class KKNGPFJCDNJMKGGDGPNIEJLCDHCAAGEHCDFJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KKNGPFJCDNJMKGGDGPNIEJLCDHCAAGEHCDFJ(int petId, int level) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2454)
        {
            WriteInteger(petId);
            WriteInteger(level);
        }
    }
}
