using System.Runtime.CompilerServices;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    public sealed partial class GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI
    {
        /// <summary>
        /// Registers the first half's handlers (namespaces A… to F…) that waited for the room/user
        /// block, each under the id its registration group in the other pieces gives it (the first
        /// piece's 73, 74, 31, 182 and 55; the piece .OldGroupsTwo's 349), under the same flags as there.
        /// The second half's block handlers (24, 83, 251, 81, 290, 187, 144, 239) are registered with
        /// the rest of that half (the piece .B). The first piece's 221, whose reply FEJODL… is not
        /// built yet, is in the piece .Block.B, which comes into the build with it; until then the
        /// call to it compiles to nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        partial void RegisterBlockHandlers()
        {
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)73, new ELBALCMMIKNMPBHBAOLFAOABLNCGLBLHDBKK.MDAEHIHNHCCNPNCCIONBKEBNCFPEPEPOGOML());
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)74, new ELBALCMMIKNMPBHBAOLFAOABLNCGLBLHDBKK.MPDBNMAPGFKNIEHJNMJMGMLCPCGJFLEFBCFA());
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
        /// The block's handler that came in after this piece (the piece .Block.B).
        /// </summary>
        partial void RegisterBlockHandlersB();
    }
}
