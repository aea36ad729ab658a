/*
 * Matches incoming text against a stored keyword and, on an exact match, runs the conditions and
 * then the effects that the room's PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF() component links to this
 * instance. The packet handler sets the keyword, and the constructor sets the room, the item and
 * an empty selected-items dictionary. Execution passes the same entity to every condition and
 * effect, and the first one that returns false makes the whole call return false.
 */
using System.Collections.Generic;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System.Collections;
using System.Collections.Concurrent;

namespace EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK
{
    internal partial class NHNOHJAAAPMEGGHLHGGPGCAMMBPJPEOKPNHG : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        /// <summary>
        /// The constructor creates this as an empty concurrent dictionary keyed by int, and the
        /// setter can replace it. Nothing in this class reads it.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _selectedItems;
        private string _keyword;
        private bool _flag;
        private string _extraData;
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return _room;
        }
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value)
        {
            _room = value;
        }
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return _item;
        }
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value)
        {
            _item = value;
        }
        /// <summary>
        /// Always returns the same fixed member, whatever the instance's state.
        /// </summary>
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.CHNHDGGJBBJLNDOILDEHNFMEBCBOUNDHMEILC;
        }
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return true;
        }
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return false;
        }
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return _selectedItems;
        }
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value)
        {
            _selectedItems = value;
        }
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return _keyword;
        }
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value)
        {
            _keyword = value;
        }
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return _flag;
        }
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value)
        {
            _flag = value;
        }
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return _extraData;
        }
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value)
        {
            _extraData = value;
        }
        /// <summary>
        /// The keyword starts out empty, so execution returns false until the packet handler stores
        /// a non-empty keyword.
        /// </summary>
        public NHNOHJAAAPMEGGHLHGGPGCAMMBPJPEOKPNHG(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG("");
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(room);
        }
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            string keyword;
            // The leading int is read only to move past it and is then discarded, so the string
            // that follows is popped next.
            packet.PopInt();
            keyword = packet.PopString();
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(keyword);
        }
        /// <summary>
        /// Expects Params[0] to hold the entity and Params[1] the text. A value of another type
        /// makes the cast throw instead of returning false.
        /// </summary>
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI entity;
            string text;
            // The component receives this instance's item on every call, even a call that fails
            // the keyword check just after it.
            GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
            {
                return false;
            }
            // A null entity passes the cast and is rejected here, before Params[1] is read.
            entity = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
            if (entity == null)
            {
                return false;
            }
            text = (string)Params[1];
            // Strings are compared exactly and case-sensitively. With the keyword "open", the text
            // "Open" returns false.
            if (NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() != text)
            {
                return false;
            }
            // Conditions are evaluated in the order the component yields them. The first false one
            // returns false before any effect runs.
            foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA condition in GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this))
            {
                if (!condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(entity))
                {
                    return false;
                }
                if (GetRoom() == null)
                {
                    continue;
                }
                GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(condition.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            }
            ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> effects = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);
            // If the component picks one effect from the collection, only that effect runs and its
            // result becomes the return value. Its item is not handed to the component.
            AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA selectedEffect = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, effects);
            if (selectedEffect != null)
            {
                return selectedEffect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(entity);
            }
            // When no effect is picked, every effect runs in order. A false result stops the rest,
            // and the effects that already ran are not undone.
            foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA effect in effects)
            {
                if (!effect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(entity))
                {
                    return false;
                }
                GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(effect.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            }
            // Returns true when every condition passed and every effect returned true, including
            // when there are no conditions and no effects.
            return true;
        }
    }
}
