using System.Runtime.CompilerServices;

namespace HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC
{
    public partial class ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ
    {
        /// <summary>
        /// Whether a name a user chose holds only letters and digits (the pet name check answers
        /// status 3 when it does not).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AAPIDNOJFDDFBMDCADAMCJNMOJDMKCJOFMLA(string name)
        {
            foreach (char c in name)
            {
                if (!char.IsLetterOrDigit(c))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
