using System.Runtime.CompilerServices;

namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    /// <summary>
    /// A navigator category's type from the number it is stored as.
    /// </summary>
    public static class JKNKMOIJCAHMBCPBBHFMDHHAENIDGMOFPEHG
    {
        /// <summary>
        /// The type of the stored text; text that is no number is a plain category (0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF KEHLGDHEOJHBBMGLMNBCOLMAJGNGABDMFDHH(string value)
        {
            int.TryParse(value, out int number);
            return (NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF)number;
        }
    }
}
