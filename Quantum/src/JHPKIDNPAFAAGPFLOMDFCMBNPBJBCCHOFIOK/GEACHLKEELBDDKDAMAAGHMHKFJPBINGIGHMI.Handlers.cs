using System.Runtime.CompilerServices;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    public sealed partial class GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI
    {
        /// <summary>
        /// Registers the packet layer's handlers that are built, each under the id its registration
        /// group in the other pieces gives it (AKPIJJ…'s 136 and 17; JCALCI…'s 224 and 130 always,
        /// 312 under the same flag as there). Those groups stay out of the build while they name
        /// handler classes that ship nowhere, so a handler's line comes here when it comes in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterBuiltHandlers()
        {
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)136, new AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP.NJLFMINKJKDJDJPMFAHCLEFFNDNDIOGIALHA());
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)17, new AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP.CDAGEABNCGOIKINOCHFBFCCFCHHAMFNLNCIE());

            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)224, new JCALCIHPIDNCDHIDMHBCMEHCFNJDEMENHHPP.LGDOEDEJMFANGKCJKDODHGBLFOJDLAIAKPHF());
            if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
            {
                ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)312, new JCALCIHPIDNCDHIDMHBCMEHCFNJDEMENHHPP.IAMFJLDGBBDHPDJEDIMFOPPDALJIGAFKKPOE());
            }

            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)130, new JCALCIHPIDNCDHIDMHBCMEHCFNJDEMENHHPP.NCCFLGMGDCGPCGGPCIDGDOIHMKANGBELFGLP());

            RegisterBlockHandlers();
            RegisterHandlersA();
            RegisterHandlersB();
            RegisterEventHandlers();
        }

        /// <summary>
        /// The handlers that come in with the room/user block (the piece .Block).
        /// </summary>
        partial void RegisterBlockHandlers();

        /// <summary>
        /// The handlers that come in after the block (pieces .A and .B), and the plain-named
        /// IPacketEvent handlers (piece .Events).
        /// </summary>
        partial void RegisterHandlersA();

        partial void RegisterHandlersB();

        partial void RegisterEventHandlers();
    }
}
