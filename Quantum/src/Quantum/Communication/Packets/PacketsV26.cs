/*
 * Declares a memberless sealed class; everything it does is inherited from its base type.
 */
namespace Quantum.Communication.Packets
{
    public sealed class PacketsV26 : BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB
    {
    }
}
