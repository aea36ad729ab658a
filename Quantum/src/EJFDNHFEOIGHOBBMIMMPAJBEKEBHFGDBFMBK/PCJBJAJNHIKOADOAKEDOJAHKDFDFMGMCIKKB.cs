/*
 * Acts as a trigger bound to a room and an item. A packet handler stores a user name, and the
 * execute method checks the calling player against it, runs the conditions that the room's wired
 * object gives for this trigger, then runs either one selected effect or every effect in turn. The
 * room and item must be set through their setters before execution, since execution reads both.
 * The item set, flag and items text are only held and returned here.
 */
namespace EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    internal class PCJBJAJNHIKOADOAKEDOJAHKDFDFMGMCIKKB : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;

        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;

        private System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;

        /// <summary>
        /// Player-name filter read by the execute method; null, empty or whitespace disables it.
        /// </summary>
        private System.String stringData;

        private System.Boolean boolData;

        private System.String itemsData;

        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return room;
        }

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value
        )
        {
            room = value;
        }

        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return item;
        }

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value
        )
        {
            item = value;
        }

        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.APEJIAIGOEMGKMFGNHKFFLKECHBOEANKMEDI;
        }

        public System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return setItems;
        }

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(
            System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value
        )
        {
            setItems = value;
        }

        public System.String NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return stringData;
        }

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(
            System.String value
        )
        {
            stringData = value;
        }

        public System.Boolean KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return true;
        }

        public System.Boolean AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return false;
        }

        public System.Boolean PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return boolData;
        }

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(
            System.Boolean value
        )
        {
            boolData = value;
        }

        public System.String BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return itemsData;
        }

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(
            System.String value
        )
        {
            itemsData = value;
        }

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(
            OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet
        )
        {
            // The leading integer is read only to move the packet past it. The string that follows
            // becomes the name filter, replacing any previous one.
            packet.PopInt();
            System.String userName = packet.PopString();
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(userName);
        }

        public System.Boolean EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(
            params System.Object[] Params
        )
        {
            var wired = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
            // Passes this trigger's item to the wired object before any check, so this call
            // happens even when execution later returns false.
            wired.FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());

            // Params must hold at least one element, and the first must be of the player type; an
            // empty array or another type throws here.
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player =
                (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];

            // Uses a case-sensitive comparison. With the filter "Ann", a player whose name call
            // returns "ann" or "Bob" is rejected, while a blank filter lets every player through.
            if (
                !System.String.IsNullOrWhiteSpace(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN())
                && player.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() != NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
            )
            {
                return false;
            }

            // Conditions are checked in the collection's order, and the first false one ends
            // execution. Each passing condition's item gets the same wired call as the trigger's
            // item.
            foreach (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA condition
                in wired.GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this))
            {
                if (!condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(player))
                {
                    return false;
                }

                wired.FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(condition.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            }

            System.Collections.Generic.ICollection<NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> effects =
                wired.OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);

            // If the selection returns an effect, only that effect runs and its result becomes the
            // trigger's result; the remaining effects are skipped.
            NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA selectedEffect =
                wired.EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, effects);
            if (selectedEffect != null)
            {
                return selectedEffect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(player);
            }

            // Otherwise every effect runs in order until one returns false; effects that already
            // ran stay applied.
            foreach (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA effect in effects)
            {
                if (!effect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(player))
                {
                    return false;
                }

                wired.FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(effect.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            }

            // Reached only when the name filter, all conditions and all effects have passed.
            return true;
        }
    }
}
