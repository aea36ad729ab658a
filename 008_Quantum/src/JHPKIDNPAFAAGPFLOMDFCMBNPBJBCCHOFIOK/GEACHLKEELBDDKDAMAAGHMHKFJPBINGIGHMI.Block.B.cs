using System.Runtime.CompilerServices;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    public sealed partial class GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI
    {
        /// <summary>
        /// The first half's block handler that is not built yet (see the piece .Block), under the
        /// id its registration group gives it. (The second piece's 219, KLPHLH…'s PPPNJN…, registers
        /// with the rest of the second half in the piece .B, under the flags of its group there:
        /// DHDDMP… and not HMDPOE….)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        partial void RegisterBlockHandlersB()
        {
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)221, new DHMLBCAPKHPKKGNAGMKONEFIBECLGHDOCNDO.CEGILJIOKGFGICBOOJJNAIKDHOPHJDHGCIIG());
        }
    }
}
