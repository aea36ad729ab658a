/*
 * Makes a room trigger fire when a player says a stored phrase. The packet handler stores an
 * owner-only flag and the phrase, so it has to run before the execute method can match anything.
 * Execution takes the player and the spoken text. It checks that the player is a user in the room,
 * that the phrase occurs in the text and that the owner rule allows the player. It then runs every
 * linked condition in order, sends the text back to the speaker, and runs either one picked effect
 * or all effects in turn.
 */
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK
{
    internal class JAHGAPBINNBCMBKCOKEJNFOOKFMAMGKNOBHL : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        /// <summary>
        /// Room whose manager supplies the linked conditions and effects; it must be set before
        /// execution, since that dereferences it.
        /// </summary>
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;
        /// <summary>
        /// Int-keyed map of items; this class only gets and sets it.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;
        /// <summary>
        /// Phrase matched against spoken text; execution returns false while it is null or blank.
        /// </summary>
        private string stringData;

        /// <summary>
        /// When true, only the player whose id equals the room's stored id can fire the trigger.
        /// </summary>
        private bool boolData;
        private string itemsData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return room;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value)
        {
            room = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value)
        {
            item = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            // Returns a constant category, whatever the instance state.
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.Triggers;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return setItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value)
        {
            setItems = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return stringData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value)
        {
            stringData = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return boolData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value)
        {
            boolData = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return itemsData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value)
        {
            itemsData = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The first int in the packet is read and discarded so that the later fields line up.
            packet.PopInt();
            int ownerOnly = packet.PopInt();
            string message = packet.PopString();

            // Only the value 1 enables the owner restriction; 0, 2 or any other value disables it.
            HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(ownerOnly == 1);
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(message);

            // A phrase equal to the lowercase word in any casing is replaced by the same word
            // prefixed with a colon, so plain speech of that word no longer matches exactly.
            if (NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().ToLower() == "salir")
            {
                MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(":salir");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Params[0] must be the player and Params[1] the spoken text; a wrong type at index 0
            // throws on the cast.
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
            if (player == null || player.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC() == null)
            {
                return false;
            }

            // The player must also resolve to a user in that room, because that user's field is
            // needed for the reply sent further down.
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = player.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            if (user == null)
            {
                return false;
            }

            string message = Convert.ToString(Params[1]);
            if (string.IsNullOrWhiteSpace(message) || string.IsNullOrWhiteSpace(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
            {
                return false;
            }

            // The id check runs only when the owner flag is set.
            if (PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() && GetRoom().FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != player.GetId())
            {
                return false;
            }

            // The phrase matches when it equals the text, is preceded by a space or is followed by
            // a space. With phrase "hi", "say hi" and "hi there" match, while "high" fails all
            // three tests and returns false.
            if (!message.Contains(" " + NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()) && !message.Contains(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() + " ") && message != NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN())
            {
                return false;
            }

            player.HNACHGFNOAOAAKLGBBDFLFFPMJKNFNIIMCHL(true);

            // Conditions act as an AND: the first one that returns false stops the trigger before
            // any reply or effect.
            foreach (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA condition in GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this))
            {
                if (!condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(new object[] { player }))
                {
                    return false;
                }

                // Each condition that passes has its item handed to the manager before the next
                // one is checked.
                GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(condition.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            }

            // Effects are fetched only after every condition has passed.
            ICollection<NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> effects = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);

            // The text goes back only to the speaking player's client, not to the whole room.
            player.GetClient().SendMessage(new LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, message, 0, 0));

            // When the manager picks a single effect, only that effect runs, and its result
            // becomes the trigger's result.
            NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA randomEffect = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, effects);
            if (randomEffect != null)
            {
                return randomEffect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(new object[] { player });
            }

            // With no pick, effects run in collection order, and a failing effect stops the ones
            // after it.
            foreach (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA effect in effects)
            {
                if (!effect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(new object[] { player }))
                {
                    return false;
                }

                GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(effect.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            }

            // True means every condition passed and every effect that ran succeeded; an empty
            // effect list also gives true.
            return true;
        }
    }
}
