using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    /// <summary>
    /// Writes an item's extra data into the floor and wall item records (declared nowhere; written
    /// from the composers that call it).
    /// </summary>
    internal static class MADJPBBJKIGNIKGOLKOBCGPIHLOEABFDJPJE
    {
        /// <summary>
        /// A floor item that is not limited: the same fields the floor record writes for a limited
        /// one (1, its flags, the extra data) without the limited flag 256 and the two limited
        /// numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PFKHKHOOAAFPFGFMHNLEIMIDCIINLEFAPMJL(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH m)
        {
            m.WriteInteger(1);
            m.WriteInteger(0);
            m.WriteString(e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
        }

        /// <summary>A wall item: its extra data as one string, as the single wall entry writes it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ODIBHPNDEFEHADPPAPIHNAONHLBAEPHMMGMH(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH m)
        {
            m.WriteString(e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
        }
    }
}
