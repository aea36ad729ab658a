using System.Runtime.CompilerServices;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    public sealed partial class GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI
    {
        /// <summary>
        /// Registers the handlers that wait for the room/user block, each under the id its
        /// registration group in the other pieces gives it, under the same flags as there: here the
        /// first piece's 31, 182 and 55 and the second piece's 349, which are built; the rest (the
        /// first piece's 73, 74 and 221, whose replies MOFGGP… and FEJODL… are not built yet, and the
        /// second piece's 24, 83, 251, 290, 187, 219, 144, 239 and 81) in the piece .Block.B, which
        /// comes into the build with them; until then the call to it compiles to nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        partial void RegisterBlockHandlers()
        {
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)31, new ELBALCMMIKNMPBHBAOLFAOABLNCGLBLHDBKK.EAIGDIOGBBEDDEEBLIHNCNEOJAFCICJIMJKJ());

            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)182, new DHMLBCAPKHPKKGNAGMKONEFIBECLGHDOCNDO.OHJPNFIOFCGHPPCMNOFKLHIDEOBBPIJLOHNM());
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)55, new DHMLBCAPKHPKKGNAGMKONEFIBECLGHDOCNDO.DEJHKJEELNNOPCOMAPLAAAPLDDHFALAIHCOL());

            if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
            {
                ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)349, new BPGGEKDGAMJAKKOKJEECMDAHGEJNAEJHGGGP.LOHKPHGDAPBNBKBBJJEOFLAALGJCACJBFCEO());
            }

            RegisterBlockHandlersB();
        }

        /// <summary>
        /// The block's handlers that are not built yet (the piece .Block.B).
        /// </summary>
        partial void RegisterBlockHandlersB();
    }
}
