using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace BJBEELBOMNIAFDMOMAMEMJKLLJABLECHJMKM
{
    /// <summary>
    /// The mystery box colours (declared nowhere; written from its callers, the user's box
    /// component and the box interactor): the box colour, then the key colour.
    /// </summary>
    internal class HLGBOEPAIGLMHPICAEPDIGFEOPCMBHFHOILE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HLGBOEPAIGLMHPICAEPDIGFEOPCMBHFHOILE(string boxColor, string keyColor) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HLGBOEPAIGLMHPICAEPDIGFEOPCMBHFHOILE)
        {
            WriteString(boxColor);
            WriteString(keyColor);
        }
    }

    /// <summary>
    /// The notice the box interactor sends the clicker after the colours on every open attempt
    /// (declared nowhere; its caller gives it nothing to carry).
    /// </summary>
    internal class EFKBICAIIPKFLGFPIGLCNGKDDAILKADFBLOL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EFKBICAIIPKFLGFPIGLCNGKDDAILKADFBLOL() : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.EFKBICAIIPKFLGFPIGLCNGKDDAILKADFBLOL)
        {
        }
    }
}
