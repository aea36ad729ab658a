using System.Runtime.CompilerServices;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    public sealed partial class GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI
    {
        /// <summary>
        /// The first half's block handler that came in after the piece .Block (the navigator search,
        /// once its reply MPCEPH….FEJODL… was built), under the id its registration group gives it. (The piece .OldGroupsTwo's 219, KLPHLH…'s PPPNJN…, registers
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
