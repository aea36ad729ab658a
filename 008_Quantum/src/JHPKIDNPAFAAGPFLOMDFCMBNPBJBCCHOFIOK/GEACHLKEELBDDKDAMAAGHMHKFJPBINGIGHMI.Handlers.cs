using System.Runtime.CompilerServices;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    public sealed partial class GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI
    {
        /// <summary>
        /// Registers the packet layer's handlers that are built, each under the id its registration
        /// group in the other pieces gives it (AKPIJJ…'s 136; JCALCI…'s 130 always and 312 under the
        /// same flag as there). Those groups stay out of the build while they name handler classes that ship
        /// nowhere, so a handler's line comes here when the handler comes in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterBuiltHandlers()
        {
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)136, new AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP.NJLFMINKJKDJDJPMFAHCLEFFNDNDIOGIALHA());

            if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
            {
                ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)312, new JCALCIHPIDNCDHIDMHBCMEHCFNJDEMENHHPP.IAMFJLDGBBDHPDJEDIMFOPPDALJIGAFKKPOE());
            }

            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)130, new JCALCIHPIDNCDHIDMHBCMEHCFNJDEMENHHPP.NCCFLGMGDCGPCGGPCIDGDOIHMKANGBELFGLP());
        }
    }
}
