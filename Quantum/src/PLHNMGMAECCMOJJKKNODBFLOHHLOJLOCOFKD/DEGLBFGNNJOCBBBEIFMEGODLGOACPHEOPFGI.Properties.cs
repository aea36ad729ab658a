/*
 * Holds a class's simple accessors, each reading or replacing one stored value, plus three members
 * with real logic. The quest-goal method finds a Quest by chaining calls down to a lookup keyed by
 * a quest id. When no Quest is found it returns a cast sentinel. The event handler checks that its
 * dependencies and the event are present. It then maps the event's kind to one of three type
 * values, but only when the event's id matches the int read through
 * FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC, and passes the result to Dispatch. Writing that int
 * through EPNFKLHDBBBJOPBFKFLLOKDMPJAEKEFCFOMB changes which later events get a non-default type.
 */
using System.Collections.Generic;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// Gets the goal type of the quest whose id KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA() reports.
        /// Every method and accessor shown here carries NoInlining, so the JIT keeps each one as
        /// its own call and never folds it into the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB AKCDIIHEHEBIIECOCOEFOHKMJHAEPNLILHFM()
        {
            // The id from GetQuestId is passed to the last call in the chain, which starts at the
            // static member ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ. That last call may return null,
            // and the check below handles that case.
            EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.Quest model = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().DBELOOJLFHAOJKOCDOLAMCFBLJBNEDHNDLEH(KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetQuestId());
            if (model != null)
            {
                return model.GoalType;
            }

            // When no Quest is found, int.MaxValue is cast into the enum type and returned. C#
            // allows this cast even if no named member has that number. Callers can detect the
            // missing case by comparing against the same cast value.
            return (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)int.MaxValue;
        }

        /// <summary>
        /// Turns an event into a type value and hands it to Dispatch. Dispatch also receives
        /// GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK() and the entry that GetEntry builds from the
        /// event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CJJMGEJNINDLDKHAAGJNANOJDLAAPBMILFEO(FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA e)
        {
            CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.JCBPNCAFDNNOJPDOAHCGKHMBMGDCDIPHPJPE type;
            // If GetClient() or GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK() returns null, or the event
            // is null, the method returns without calling Dispatch, so nothing goes out for that
            // event. The || operators are evaluated left to right, so both calls run even when e
            // is null.
            if (GetClient() == null || GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK() == null || e == null)
            {
                return;
            }

            // Default is the result for any event whose id does not match, and for any matched
            // event whose kind is not 1 to 4.
            type = CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.JCBPNCAFDNNOJPDOAHCGKHMBMGDCDIPHPJPE.Default;
            // Only an event whose LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO equals this object's
            // FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC() gets a specific type. For example, if that
            // int is 7, an event carrying 7 is classified and one carrying 8 keeps Default.
            if (e.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC())
            {
                FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.OOCHMCIIHBCMIADLBFCAOPCHIPOOFOEKAHBK eventType = e.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD;
                // The switch runs on the enum's underlying int. Any number without a case, such as
                // 0 or 5, leaves type at Default.
                switch ((int)eventType)
                {
                    // Kind 1 has a value of its own, used by no other case.
                    case 1:
                        type = CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.JCBPNCAFDNNOJPDOAHCGKHMBMGDCDIPHPJPE.PGHLKPNCDKJPAPOKGEECHPIMGINPCKNLKLBC;
                        break;
                    // Kinds 2, 3 and 4 share one result. For example, a matched event of kind 3
                    // yields CDJEPIFFGJNHBGCPHCAGBBOMNLLEKAONPNFB, the same as kind 2 or 4.
                    case 2:
                    case 3:
                    case 4:
                        type = CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.JCBPNCAFDNNOJPDOAHCGKHMBMGDCDIPHPJPE.CDJEPIFFGJNHBGCPHCAGBBOMNLLEKAONPNFB;
                        break;
                }
            }

            // GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK() is called again here instead of reusing the
            // value tested above. Dispatch therefore receives whatever that call returns at this
            // point.
            Dispatch(GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK(), type, GetEntry(e));
        }

        /// <summary>
        /// Returns the stored double as it is. The paired setter below stores any double without a
        /// range check, so negative, NaN or infinite values are kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public double NMHMDBBLAJLPPCDLALAKCCCCMKGIHPNBNEPN() => PNIJKLNOCFNGOIGEBBFPIJOIEFNJDIJNFGPC;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void PEACLBLGLEOPBBOLAPBHLNIBJGDHLHNCIGAG(double e) => PNIJKLNOCFNGOIGEBBFPIJOIEFNJDIJNFGPC = e;

        /// <summary>
        /// Same read-and-replace pattern as the pair above, but for a separate double. Writing one
        /// of the two never changes the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public double GPOGFECBFIOCDAGBCKKIAIOINJBIIJDFPJBH() => DKPAOKOCJLOEIFEEBIGJBGGADLGOKFEGCBAF;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void FMOMHADILJCAJKDKEPKHFGLGECGLGPKDKPAG(double e) => DKPAOKOCJLOEIFEEBIGJBGGADLGOKFEGCBAF = e;

        /// <summary>
        /// Returns the stored List&lt;int&gt; reference itself, not a copy. Items added or removed
        /// through the result change this object's list, and the result is null if null was stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public List<int> OPCNBOAFLENFEOKKBNFNDBJGJFOMNBNDBNBK() => PGADEFEJJMIOCDCLJDLGIKFNEANDOPJHMJJL;

        /// <summary>
        /// Keeps the caller's list reference without copying it. Later changes the caller makes to
        /// that list show through OPCNBOAFLENFEOKKBNFNDBJGJFOMNBNDBNBK, and passing null stores
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void OENDLHCBIAGPNOPJMDEJIIBKIMMEGGPKOBKL(List<int> e) => PGADEFEJJMIOCDCLJDLGIKFNEANDOPJHMJJL = e;

        /// <summary>
        /// A third independent double, read and written the same way as the two above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public double GHKNKJCLKFICMLDMNBNEOOBCONPACPPIMAAL() => IIBFNHLEGEGFCGHIPAONGAEMOFPBNCPLBIBJ;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void PGLFBNCPCCMKODCNPDGBCFEDJDIMPLBOJGBK(double e) => IIBFNHLEGEGFCGHIPAONGAEMOFPBNCPLBIBJ = e;

        /// <summary>
        /// Returns the stored string unchanged. The setter below accepts null and empty strings
        /// alike.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string BKPKECKIMLJPGCKKIOPMADDIDNCBMKMGBEPK() => KMKBOOPJMCFNOMHHCMALCJFOLFBFKEMHLACA;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void AHCBEBCKLNCNAEPJKJHINELMGAIFNJCNIIAM(string e) => KMKBOOPJMCFNOMHHCMALCJFOLFBFKEMHLACA = e;

        /// <summary>
        /// Each bool getter and setter pair from here on reads or overwrites exactly one flag. None
        /// of them checks or updates any other flag, so callers must keep related flags consistent
        /// themselves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool AAINFLAADDPILCENCCDHIDIBGHABIDOJIKNE() => OOIMLNDJMFDGADOAJEMHNHGAHIGCAIPEFCMG;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void AHPIKKGHKPOBCGDLNPOEMLJHPMBGHDLENMMF(bool e) => OOIMLNDJMFDGADOAJEMHNHGAHIGCAIPEFCMG = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool OPGHGOIDEDHNHEIGCHKFKIJEEGAKBBGCFCLO() => DENGFFGGICFOFIDFBKPMIACGBFOHHIIFDGJB;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void CMDLLLPGAHGOMMEFEPAKHEOOMPDFJEONCDLE(bool e) => DENGFFGGICFOFIDFBKPMIACGBFOHHIIFDGJB = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool FALLDAKMHNDHNKJICAKFFKICPIDPDFPNKAEO() => EAJKNMNELHCDGPEGOCLKDKNDILLEGCOHPAON;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void IIFJLGPHFOPHIKPGNHDEPCLGFCFLNIPKAPEN(bool e) => EAJKNMNELHCDGPEGOCLKDKNDILLEGCOHPAON = e;

        /// <summary>
        /// Reads FIGJDOIJGJIEHAOKFLGCCKHPPMFLGNLEPDAO from the object that
        /// LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG() returns, but only if that object passes
        /// CheckPrimaryState. In every other case the result is 0, so a caller cannot tell a stored
        /// 0 from a missing or rejected object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int CEFBLANKAGCBFFEAGFHIHGCBAEKDKCAMOCNE()
        {
            // LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG() is evaluated up to three times, once per use.
            // Because && short-circuits, CheckPrimaryState is reached only after that first call
            // has returned non-null. If successive calls can return different objects, the value
            // read may come from an object other than the one checked.
            if (LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG() != null && CheckPrimaryState(LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG()))
            {
                return LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG().FIGJDOIJGJIEHAOKFLGCCKHPPMFLGNLEPDAO;
            }

            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool JAAAFKDCLGPABPJHPBKAELIBHOPCAMAKKLBP() => FFINCKPNCHGIAFHOAIKIGPKPIBODFOFGGGEE;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void GLPLPNPPCHMFAAHFPOCIEKHILFALBNIKPEID(bool e) => FFINCKPNCHGIAFHOAIKIGPKPIBODFOFGGGEE = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool OKHGMCMPFHBLCCNNONJKEECOHJINBKJMJOMN() => OAKKOGBJDNLOKBADFHDHJNJJFDOOEEPCFJFO;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void PFKKEPLJBKNGABKMBHLMFLPCKIHBEJGMFIPE(bool e) => OAKKOGBJDNLOKBADFHDHJNJJFDOOEEPCFJFO = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool HJIGGKIPEGPHBJPGHHHBFBOALIEDEJAAHDEI() => JIGKNFNOKNJJPNDFBNJLJJEFAFOLCPDPKLFK;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void FLBENDGEKDNPDMGJMABCLEPGGCEMINBOCFFJ(bool e) => JIGKNFNOKNJJPNDFBNJLJJEFAFOLCPDPKLFK = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool HAKHJPHHNLFOOEGAAEIPNPFIIEKALCNCCDBL() => ENABKJFGBDNNBLMCGPFMMFNBMGOMGKAPPLAJ;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void PHKEOJBFENELCIMEEPABEFFAEPEHEBPEHFAK(bool e) => ENABKJFGBDNNBLMCGPFMMFNBMGOMGKAPPLAJ = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool PHCNLMPEHNCGNKMIAMCJNFDMIMIGJEHIFLDB() => BLNCLOLEOBPLKFOLHOEBJEBFLIDIJIFGPAPD;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void EOEGKMPAALHJHPJHMDNMFLGNLCAFOBJLMCEP(bool e) => BLNCLOLEOBPLKFOLHOEBJEBFLIDIJIFGPAPD = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool LJOACOOCKDMOKBJPKOAGGLKOEDOGDCHAMHOE() => FBFPPLKCAMAJBLEGJNDHHPABDELOCEMOLBOP;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void FGLGLIMMLPMFECHFMJLJANIMPIHPBIKDPODA(bool e) => FBFPPLKCAMAJBLEGJNDHHPABDELOCEMOLBOP = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool LCAHBCCHKKGKEOPLKBNOIICGDNCFEGHNMKIC() => BIBFDBFHAKBKBELODLGFFCEHECIGHPDJLMFC;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void FCCJIIIGHADPFLBHNDOKKGEEGILOGJGLLGCP(bool e) => BIBFDBFHAKBKBELODLGFFCEHECIGHPDJLMFC = e;

        /// <summary>
        /// These flags are C# properties rather than method pairs, but the accessors still only
        /// read or write one stored bool each.
        /// </summary>
        public bool AllowGifts
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => BJPELLMBDLCGPFDKHMMOCIEJOKOODEEOHJKO;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => BJPELLMBDLCGPFDKHMMOCIEJOKOODEEOHJKO = value;
        }

        /// <summary>
        /// Independent of AllowGifts: setting one never changes the other.
        /// </summary>
        public bool AllowMimic
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => MBFABBKACEDEBNMAIHGDGBDCIHENFOADEINI;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => MBFABBKACEDEBNMAIHGDGBDCIHENFOADEINI = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool IDMPEJNEFKADDPLMEPAPCAJJAMBKJNDFHLKJ() => CPMAMIBBBCDCCPEHKLPKOHHEHAOIKOINBPIG;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void NFOJIGOEPKIHCODBLAPEOMFLNPFAPFOKAKKD(bool e) => CPMAMIBBBCDCCPEHKLPKOHHEHAOIKOINBPIG = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool EKCAPBGIFOCOADKDNNBMAPMKHAIDFBOPIGJP() => IMNJIIHKCEHAGOOADDCDOLEBJOAHOEDBPAJE;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void BLPJALNMDDBLKNKOGCKINHIGKBCFMIBNLPEL(bool e) => IMNJIIHKCEHAGOOADDCDOLEBJOAHOEDBPAJE = e;

        /// <summary>
        /// A second string value, read and written with no null or empty check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string GJGKKBCIEHINEODIMADECINLPHOJLOJIGLBH() => DKAEIBACNHBIMHDBGBJJLPGDEPBGCHLOEPMO;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void EBOKPKDNNBIGABGLOCLPCICEJILMCCKGDJOM(string e) => DKAEIBACNHBIMHDBGBJJLPGDEPBGCHLOEPMO = e;

        /// <summary>
        /// Returns the stored int. The int setters shown here take any value, including zero and
        /// negative numbers, without validation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int PFPHAPBHIJNHLAFAIHODBMGGKKAHKDFPCPLG() => AKLOJDDBKJEBLNGGIBGMOEMDPIOALDKFALGP;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void FCNJMIGNFKMFMNEHLOKJFBIDLGJEELACHNEN(int e) => AKLOJDDBKJEBLNGGIBGMOEMDPIOALDKFALGP = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int IDHNCHJCCALJKOHFECPNOIINFEIPAMAACBEI() => JHJLJEBJEIOLDIJMNIDLJPBPJNLJLCMOHIID;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void JNENLIMJAIGHPKKPENLDFAGPHPECAPGBKNPN(int e) => JHJLJEBJEIOLDIJMNIDLJPBPJNLJLCMOHIID = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH() => DLCLMDAMPKHAOMBFAIOAKJAHOBENGLGAFPNH;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void ACKKECGJNKDEOJDODHJNGLPLLDHBOPLNNFAG(int e) => DLCLMDAMPKHAOMBFAIOAKJAHOBENGLGAFPNH = e;

        /// <summary>
        /// Returns the stored OOOHHKPEJBAOAPNIHACNAKMEBAIDHPMAOBEM value as it is. The setter below
        /// replaces it whole.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public LOIOCJNCMMIHHMEFAKCMJMLIJBMJNCEOMMGN.OOOHHKPEJBAOAPNIHACNAKMEBAIDHPMAOBEM ODFPCEOIBHEAPDGFINIALHOIDDOAFLCFCEMN() => EHCIJJCHMIKBJKPFLKCALJBDMIONIMNIPMNP;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void POKLGKKNMDHJMHNKBNJAMDJDDALDLHFAHCNM(LOIOCJNCMMIHHMEFAKCMJMLIJBMJNCEOMMGN.OOOHHKPEJBAOAPNIHACNAKMEBAIDHPMAOBEM e) => EHCIJJCHMIKBJKPFLKCALJBDMIONIMNIPMNP = e;

        /// <summary>
        /// Another independent int, read and written with no bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int MFMEHFBCHONCMLIKGOAKHHLBJNFCAICNIHGJ() => IIGPMOEIBAKFKNGCGKKCAHBECNBICNLLIECL;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void EFAFNIHEIHLMDLBJBHEDFABDCBIIHLINIAHD(int e) => IIGPMOEIBAKFKNGCGKKCAHBECNBICNLLIECL = e;

        /// <summary>
        /// A plain property over one bool. Its accessors do nothing beyond reading and writing that
        /// value.
        /// </summary>
        public bool DisableForcedEffects
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => BKCMIGMDJHADPEPAINCJMIHLDPHBOLKLLJEJ;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => BKCMIGMDJHADPEPAINCJMIHLDPHBOLKLLJEJ = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public bool BCJBILGJCHEPCLEDMFLAJBBBHHCHPAMOPJAD() => AHNCIMLIAILBIPHJEBJHJKLBEFDEOGPLCNIC;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void PKKOABINKPAFICJDJDODJDIFHADJAOEJAFLC(bool e) => AHNCIMLIAILBIPHJEBJHJKLBEFDEOGPLCNIC = e;

        /// <summary>
        /// Returns the stored double. Its setter overwrites it without checks, like the other
        /// double pairs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public double LENMOODFBLJCCOAPHHHLLDMAHKFMAFDEAJLG() => HFCOAEJFNLNDCEDHODMMNBGOLHPFPLBEKNGM;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void OEMLEBDGFLFIHJHNFFHBJGKEDJHFOPHHJFEA(double e) => HFCOAEJFNLNDCEDHODMMNBGOLHPFPLBEKNGM = e;

        /// <summary>
        /// This int and the next two pairs each hold a separate value. None of their setters
        /// affects another member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int AFMIOGNLFICOAEEDGCFPLMMMDAFFLNGPDGHK() => LOBLLBCKGOLCBKLDNDBEENNNJLHLDFBHDNNO;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void JMDKKGOCGHNHLILKBHJMAFHHOODCNCMLKFPN(int e) => LOBLLBCKGOLCBKLDNDBEENNNJLHLDFBHDNNO = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA() => EPMGEJGKDMODHELIFKHFABIGMLDOEDECEAOD;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void CFICFNKPODEMCJOKPEOOFMIDNLFFPAIGLPED(int e) => EPMGEJGKDMODHELIFKHFABIGMLDOEDECEAOD = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int AHLHMNFCONKKAAFPEAGPAGBDFFENHICLOOCG() => FPMBDJJLDDKLIHNPNNBDCINLEBPLCJFKDGDE;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void DNMCGBPKEKHFJOKICMEGAJMIOOMEMFCCLIDH(int e) => FPMBDJJLDDKLIHNPNNBDCINLEBPLCJFKDGDE = e;

        /// <summary>
        /// This int is the id that CJJMGEJNINDLDKHAAGJNANOJDLAAPBMILFEO compares each event
        /// against. It therefore decides which events get a specific type before dispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC() => HMGNPLCNNPEEPNJOBGJMGHBAAHBCHHECPILC;

        /// <summary>
        /// A new value takes effect for the next event handled. Events already dispatched keep the
        /// type they were given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void EPNFKLHDBBBJOPBFKFLLOKDMPJAEKEFCFOMB(int e) => HMGNPLCNNPEEPNJOBGJMGHBAAHBCHHECPILC = e;

        /// <summary>
        /// Returns the stored int and has no side effects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int PPEOMNFPMBLPGLNHABHHHIJKMPMAANPLHBJN() => IODJDMICMNFEPKAMMGNFNMGJHOGGKAEAKAPN;
    }
}
