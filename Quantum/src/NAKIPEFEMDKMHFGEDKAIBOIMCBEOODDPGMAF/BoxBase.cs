using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

namespace NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF
{
    /// <summary>
    /// What the wired boxes the factory (PBGPEELJ….KJCAOCGM…) names and no file declared share: the
    /// room, the item, the selected items and the text, flag and saved-items settings, kept as the
    /// other boxes keep them, and the save packet read in the client's order (the number settings,
    /// the text, the selected items; an effect's delay after them). Each box reports the kind its
    /// case number names.
    /// </summary>
    internal abstract class BoxBase : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        private readonly HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP _kind;
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _instance;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
        private string _stringData;
        private bool _boolData;
        private string _itemsData;

        protected BoxBase(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP kind)
        {
            _kind = kind;
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(instance);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
            _stringData = "";
        }

        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() { return _instance; }
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) { _instance = e; }
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() { return _item; }
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) { _item = e; }
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() { return _kind; }
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() { return _setItems; }
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) { _setItems = e; }
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() { return _stringData; }
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) { _stringData = e; }
        public virtual bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() { return false; }
        public virtual bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() { return false; }
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() { return _boolData; }
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) { _boolData = e; }
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() { return _itemsData; }
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) { _itemsData = e; }

        /// <summary>
        /// Reads the number settings (a count, then that many numbers), the text, then the selected
        /// items (a count, then the ids), replacing the selection; ids not in the room are dropped.
        /// </summary>
        public virtual void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            int settings = e.PopInt();
            for (int i = 0; i < settings; i++)
            {
                e.PopInt();
            }
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(e.PopString());
            LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            int count = e.PopInt();
            for (int i = 0; i < count; i++)
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selected = GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(e.PopInt());
                if (selected != null && CanSelect(selected))
                {
                    LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selected);
                }
            }
        }

        /// <summary>
        /// Whether an item may join the selection; every item may unless the box says otherwise.
        /// </summary>
        protected virtual bool CanSelect(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            return true;
        }

        /// <summary>
        /// A box whose check or act nothing in the code describes passes without acting, so a stack
        /// holding it is neither blocked nor cut short.
        /// </summary>
        public virtual bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            return true;
        }
    }

    /// <summary>
    /// A trigger: fired by the room's wired component with its kind's values, it checks the
    /// conditions stacked with it and runs the stacked effects (or the one the random pick gives),
    /// lighting each box that passed or ran; the first failing condition or effect stops the run.
    /// </summary>
    internal abstract class TriggerBoxBase : BoxBase
    {
        protected TriggerBoxBase(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP kind)
            : base(instance, item, kind)
        {
        }

        public override bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() { return true; }

        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            return RunStack(Params ?? Array.Empty<object>());
        }

        protected bool RunStack(object[] values)
        {
            PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP wired = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
            foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA condition in wired.GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this))
            {
                if (!condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(values))
                {
                    return false;
                }
                wired.FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(condition.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            }
            ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> effects = wired.OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);
            AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA randomEffect = wired.EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, effects);
            if (randomEffect != null)
            {
                return randomEffect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(values);
            }
            foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA effect in effects)
            {
                if (!effect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(values))
                {
                    return false;
                }
                wired.FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(effect.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            }
            return true;
        }
    }

    /// <summary>
    /// An effect with the delay every effect's dialog sets (read after the selected items): the
    /// delay is kept and saved, setting it resets the countdown, and the room's cycle calls the box
    /// when the countdown is spent, which acts only while armed.
    /// </summary>
    internal abstract class EffectBoxBase : BoxBase, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        private int _delay;
        private int _tickCount;
        private bool _requested;

        protected EffectBoxBase(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP kind)
            : base(instance, item, kind)
        {
        }

        public override bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() { return true; }
        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() { return _delay; }
        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e) { _delay = e; BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e); }
        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII() { return _tickCount; }
        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e) { _tickCount = e; }
        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA() { return _requested; }
        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e) { _requested = e; }

        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            base.FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(e);
            OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(e.PopInt());
        }

        /// <summary>
        /// Acts once the countdown is spent: false when the box was not armed.
        /// </summary>
        public virtual bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            return false;
        }
    }
}
