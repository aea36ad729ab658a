using System.Runtime.CompilerServices;

namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    /// <summary>
    /// A navigator category's search allowance to and from the number it is stored and sent as.
    /// </summary>
    public static class GPFKEAOHHFGDADBJBINPMKJGMNGNGMCJOOAL
    {
        /// <summary>
        /// The allowance of the stored text; text that is no number allows nothing (0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DEEKCNCKPBCLDNLALMAANGNKFKNOAEOBAHOK JNHNIIGOALILPCMCDGOOIGCCCFABDNALIADF(string value)
        {
            int.TryParse(value, out int number);
            return (DEEKCNCKPBCLDNLALMAANGNKFKNOAEOBAHOK)number;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IOPCGCPIAMKOHBIOJNOMNLBINCEENDFLGDMN(DEEKCNCKPBCLDNLALMAANGNKFKNOAEOBAHOK value)
        {
            return (int)value;
        }
    }
}
