using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        #region Fields

        /// <summary>
        /// This field is static and read-only, so one logger is shared by every room and can only
        /// be assigned when the type is initialized.
        /// </summary>
        private static readonly log4net.ILog Log;
        private int _number1;
        private string _text1;
        private string _text2;
        private int _number2;
        private string _text3;
        private string _text4;
        private string _text5;
        private int _number3;
        private int _number4;
        private int _number5;
        private int _number6;

        private int _number7;
        private int _number8;
        private int _number9;

        private double _amount1;
        private double _amount2;

        /// <summary>
        /// These private lists have no initializer either, so they are null until assigned.
        /// </summary>
        private List<int> _idList1;
        private List<int> _idList2;

        public int Value1;
        public int Value2;
        public int Value3;
        public int Value4;
        private double _amount3;
        public double Amount1;

        private string _text6;
        private string _text7;
        private string _text8;

        private int _number10;

        public int Value5;

        public bool Flag1;
        private bool _flag1;
        private bool _flag2;
        private int _number11;
        private int _number12;
        private int _number13;

        private bool _flag3;
        private bool _flag4;
        private bool _flag5;
        private bool _flag6;
        private bool _flag7;
        private bool _flag8;
        private bool _flag9;
        private bool _flag10;

        private bool _flag11;
        private bool _flag12;
        private bool _flag13;
        private bool _flag14;
        private bool _flag15;
        private bool _flag16;
        private bool _flag17;
        private bool _flag18;
        private bool _flag19;
        private bool _flag20;

        private bool _flag21;
        /// <summary>
        /// A DateTime that is never set holds DateTime.MinValue. Treat that value as "not set yet"
        /// instead of as a real time.
        /// </summary>
        public DateTime Time1;

        private string _text9;
        private int _number14;
        private bool _flag22;
        private int _number15;
        private int _number16;
        private bool _flag23;
        private int _number17;
        /// <summary>
        /// Public lists can be replaced or changed by any caller, so the class cannot control their
        /// contents or check for duplicates.
        /// </summary>
        public List<int> IdList1;
        private int _number18;
        private int _number19;
        private int _number20;
        public List<int> IdList2;
        private int _number21;
        private double _amount4;

        public JLGNGJEFPIOLDJBJKEAABFPDCFGPEOKHOGPN Component1;
        private LOIOCJNCMMIHHMEFAKCMJMLIJBMJNCEOMMGN.OOOHHKPEJBAOAPNIHACNAKMEBAIDHPMAOBEM _component1;
        private bool _flag32;
        private int _number30;
        private int _number31;
        private JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI _component13;
        private FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.MPLPKEFOMBMKDPOKHFDCKLHNDCNFENIFAPJB _component14;
        private int _number32;
        private int _number33;
        private int _number34;

        private double _amount5;
        private double _amount6;
        private bool _flag24;
        private bool _flag25;
        private int _number22;
        private double _amount8;
        private int _number27;
        private double _amount9;
        private int _number28;
        private int _number29;
        private int _number23;
        private bool _flag26;
        private bool _flag27;
        private bool _flag28;
        private bool _flag29;
        private bool _flag30;

        private double _amount7;
        private int _number24;

        /// <summary>
        /// These fields are public and have no initializer, so they stay null until some other part
        /// of the class assigns them. Callers must not assume they exist.
        /// </summary>
        public Dictionary<int, int> NumberMap;
        /// <summary>
        /// A lookup with a missing key throws. Use TryGetValue where a key may be absent.
        /// </summary>
        public Dictionary<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> ComponentMap;
        /// <summary>
        /// This field, like the other DateTime fields below, starts at DateTime.MinValue until
        /// assigned, so time differences taken from it before then come out very large.
        /// </summary>
        private DateTime _time1;
        /// <summary>
        /// ArrayList stores its items as object, so each read has to be cast back to the expected
        /// type. A value type is boxed when it is added.
        /// </summary>
        public ArrayList Entries;

        private JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG _component2;

        private int _number25;
        private bool _flag31;
        private JGIECDHLNNFIBAHJDIDFFBIFGDDGBPBIEDAK.JAODGCLIDMPBHCLBNOJLCEEDMKOJAPHNEMOB _component3;

        private GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.JINDBJHFDEFOJOOFHKKDGBIBBOIFEECEEEIG _component4;
        private PLNFNGKBIDKLKOIAMDJKOLJEEHEDFLJJOOOK.GKAKPPOCBELEFBHNPJLEIAJAJOCPIADJAIOP _component5;
        private POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM.AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK _component6;
        private GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA _component7;
        private FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI _component8;
        private NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL _component9;
        private bool _flag33;
        private bool _flag34;
        private int _number35;

        public bool Flag2;
        private int _number26;
        private string _text10;
        private DateTime _time2;

        private DateTime _time3;
        private DateTime _time4;
        private DateTime _time5;
        private DateTime _time6;
        private DateTime _time7;
        private DateTime _time8;
        private DateTime _time9;

        /// <summary>
        /// This is the only concurrent collection among these fields, so it is the only one that
        /// can be read and changed from several threads without an outside lock. The plain lists
        /// and dictionaries here give no such guarantee.
        /// </summary>
        public ConcurrentDictionary<string, ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN> NamedComponents;

        private List<string> _textList1;
        public List<int> IdList3;

        private DHIEIHDEMFLGENJCAFIOAMEEODMMABNIONEF _component10;
        private CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.BFDJPJBCNOMHOMKNGEPJIGCOLBOBOBBJNGBE _component11;
        private KKCLEBLPEPHFPFAFCFDEELLKGHOKIDOPIAEI.NOCLCNLMBOOCPNDADCCJFBDFMPMLBKGELLGB _component12;

        #endregion
    }
}
