/*
 * Keeps a set of values in backing fields behind paired get and set methods, plus a dot-separated
 * Look string of dash-separated parts that can be merged or queried by their first field. The
 * currency method picks a balance by type code, updates it through that balance's setter and can
 * notify the client. Afterwards it may hand the amount to the object read via ReadFieldA and
 * record named currencies through the object read via ReadFieldB. The default balance's setter
 * caps positive values at a limit read from server settings, so additions through the currency
 * method are capped too.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        public int ODDMEDOJKEANNMMJABIEJDMLIAMEAIHNNMPG() => NNHCDKBJEHMOMKBJAOFAHLBNKBGDBGBCNPLE;
        public void FKGLGGJLNCIPGBCHCFLLBBCIEDKLAGBCNLOM(int e) => NNHCDKBJEHMOMKBJAOFAHLBNKBGDBGBCNPLE = e;
        public string HPMBDAJGCKJCAHIGKNCKLCLNIGEGKIHMPBAI() => OGPCEBNGNBBCMBDPCECAEJPCAIBPPAOOFKGA;
        public void MDIAENMBCIAMKNBIOLFHCEIGHJDDGOADKJAK(string e) => OGPCEBNGNBBCMBDPCECAEJPCAIBPPAOOFKGA = e;
        public int DDLPPGNCHHBOJHDABEFCCHMHPBGCMOCGOKDM() => FLEFLMGIJANBHMHEDJGBJACEIAJKGCPHPEHB;
        public void BBKGACJEIOLLOGGFMPOGBPOGBIILCCKBONCG(int e) => FLEFLMGIJANBHMHEDJGBJACEIAJKGCPHPEHB = e;
        public int GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD() => PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI;
        public void FJNFFJGMGFHJHHIODOCFHEAOJHEJPDIDLOBA(int e) => PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI = e;
        public string NLPCMLIAEEBHELBJLBICPOBAKOJNOHDMNDFD() => LLPLBINHPBDBKAAOIGDEINMLAIBEKBONPBDK;
        public void HMBJFOGIBOLDMJBHEKHOKEAJMGMGDLIFILFB(string e) => LLPLBINHPBDBKAAOIGDEINMLAIBEKBONPBDK = e;
        public string Look { get => ANLGFLBABMHNJILBJGEIFOLIHEDPCOKHPMAN; set => ANLGFLBABMHNJILBJGEIFOLIHEDPCOKHPMAN = value; }
        #region Predefined
        /// <summary>
        /// Merges each dot-separated part of e into Look, keyed by the text before its first dash.
        /// For example, Look "hr-100-1.ch-200-2" merged with "ch-300-5.sh-10-1" gives
        /// "hr-100-1.ch-300-5.sh-10-1": the ch part is replaced where it stands and the sh part is
        /// appended.
        /// </summary>
        public void FJHGHOJANODABEHHIAMOIIAMOINCHLLPAGOK(string e)
        {
            var newParts = e.Split('.').ToList();
            var currentParts = Look.Split('.').ToList();
            foreach (string part in newParts)
            {
                var finder = new PrefixMatcher();
                string[] values = part.Split('-');
                finder.Prefix = values[0];
                // Presence is tested against the whole Look string, and the matching entry is then
                // located with the matcher's StartsWithPrefix, so both checks must agree for the
                // replacement to land.
                if (Look.Contains($"{finder.Prefix}-"))
                {
                    int index = currentParts.FindIndex(finder.StartsWithPrefix);
                    currentParts[index] = part;
                }
                else
                {
                    currentParts.Add(part);
                }
            }
            // Look is rebuilt only after every part is processed, so the Contains check above
            // keeps seeing the original string during the loop.
            Look = string.Join(".", currentParts);
        }

        /// <summary>
        /// Returns the second and third dash fields of the first Look part whose first field equals
        /// e. For example, "hr" against "hr-100-1" gives ("100", "1"). It returns null when no part
        /// matches.
        /// </summary>
        public Tuple<string, string> JMOOPOLNDJLKCFJDJNHBAICDDHOEJOKIMBLN(string e)
        {
            foreach (var part in Look.Split('.').ToList())
            {
                var values = part.Split('-');
                if (values[0] == e)
                {
                    return new Tuple<string, string>(values[1], values[2]);
                }
            }
            return null;
        }
        #endregion
        public string PGCACOPCJIKHCODPKADEPDJGLPJIHKFDKNJJ() => NJINMNACHLKLBADPLFJKJKMGJBIPKINGDPCM;
        public void EEMDDLKJPABEIHLOKMCGAEKNIKNGGGILDCCE(string e) => NJINMNACHLKLBADPLFJKJKMGJBIPKINGDPCM = e;
        public int LFDDENLOEBIKMGAIPHDMIALGFHJLPGBDHOIO() => GDFOAOEKIMFAGEMAJJLJDHDMHPLHANOGHNMM;
        public void KPKEFMGBBEPDLKMBIAPEFEELPFBLNEBPHJJE(int e) => GDFOAOEKIMFAGEMAJJLJDHDMHPLHANOGHNMM = e;
        public int ODDJKJCPINKPHLBCEACHKCMKOJPOGDCKKNFH() => HKKCBODIEHELONMLBNPJMBHHALMLMMONKOBF;
        /// <summary>
        /// Positive values are checked against the limit setting, and the key gets a "vip_" prefix
        /// when that counter is above zero. With a limit of 5000, setting 7000 stores 5000. Zero,
        /// negative values, or a limit read as zero or below are stored unchanged.
        /// </summary>
        public void GFOEKHNPFJOMEJBGADFLDEACKLDMEHGBKKEN(int e)
        {
            if (e > 0)
            {
                Quantum.Core.ServerSettings settings = new Quantum.Core.ServerSettings();
                settings.TryGetInt($"{(CEFBLANKAGCBFFEAGFHIHGCBAEKDKCAMOCNE() > 0 ? "vip_" : "")}duckets_limit", out int limit);
                if (limit > 0 && e > limit)
                {
                    HKKCBODIEHELONMLBNPJMBHHALMLMMONKOBF = limit;
                    return;
                }
            }
            HKKCBODIEHELONMLBNPJMBHHALMLMMONKOBF = e;
        }
        public int JLGDEFBJIPFLFMMFKLIFKPKDFONNCPCMEBOC() => LHIBKKFOHOPBCBOKGIELBKALICFKAFNMLFED;
        public void HOKEGHOANCCFPGDOACCNMPGPHNBMJBNFMNFH(int e) => LHIBKKFOHOPBCBOKGIELBKALICFKAFNMLFED = e;
        public int IJACMHBEIOONOGDFGHHFHBGNFDMDAFBEHJEM() => KGEFJFFEJAELCPEGLPMIMMBJADLLCCOILEBH;
        public void GKDHJHEHNBGLCIGABCJCGDLGJBPPHLBLCGNA(int e) => KGEFJFFEJAELCPEGLPMIMMBJADLLCCOILEBH = e;

        /// <summary>
        /// e selects the currency by type code and m is the amount added. o controls whether the
        /// client is told, and s is the reason passed to the record call. The balance before the
        /// change is kept for that record.
        /// </summary>
        public void ADJBJMLNPBCBEHCPCGMBOIKLOLDIEGEAIDDP(int e, int m, bool o = true, string s = "Unspecified")
        {
            string currencyName = string.Empty;
            int previousAmount = 0;
            switch (e)
            {
                case 5:
                    {
                        previousAmount = IJACMHBEIOONOGDFGHHFHBGNFDMDAFBEHJEM();
                        currencyName = "diamonds";
                        GKDHJHEHNBGLCIGABCJCGDLGJBPPHLBLCGNA(IJACMHBEIOONOGDFGHHFHBGNFDMDAFBEHJEM() + m);
                        if (o)
                        {
                            // The message carries the new total, the amount added, and the type
                            // code.
                            GetClient()?.SendMessage(new DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD.OCLAKJAPKEHPJNMMBLOJJODKAJBLPCGFAFPD(IJACMHBEIOONOGDFGHHFHBGNFDMDAFBEHJEM(), m, 5));
                        }
                        break;
                    }
                case 103:
                    {
                        previousAmount = NLHOJCFFMHBHEIGPEMHJILEBGLKIKAKGNLDF();
                        currencyName = "gotw";
                        KHLHKMHOGINIFCDAAHGHLKGHFIFCKMECIJMO(NLHOJCFFMHBHEIGPEMHJILEBGLKIKAKGNLDF() + m);
                        if (o)
                        {
                            GetClient()?.SendMessage(new DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD.OCLAKJAPKEHPJNMMBLOJJODKAJBLPCGFAFPD(NLHOJCFFMHBHEIGPEMHJILEBGLKIKAKGNLDF(), m, 103));
                        }
                        break;
                    }
                default:
                    {
                        previousAmount = ODDJKJCPINKPHLBCEACHKCMKOJPOGDCKKNFH();
                        // The default balance goes through the capping setter, so the stored total
                        // can end up below previous plus m.
                        GFOEKHNPFJOMEJBGADFLDEACKLDMEHGBKKEN(ODDJKJCPINKPHLBCEACHKCMKOJPOGDCKKNFH() + m);
                        if (o)
                        {
                            // Type code 0 is sent here whatever e was, because this branch covers
                            // every code other than 5 and 103.
                            GetClient()?.SendMessage(new DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD.OCLAKJAPKEHPJNMMBLOJJODKAJBLPCGFAFPD(ODDJKJCPINKPHLBCEACHKCMKOJPOGDCKKNFH(), m, 0));
                        }
                        break;
                    }
            }
            // This runs only when the collection exists and has entries, and it passes the client,
            // a fixed enum value, the amount and the type code as text.
            if (NMHGFKDJKKEOHACDHFBKIOJFIKAGGGNGDJIF != null && NMHGFKDJKKEOHACDHFBKIOJFIKAGGGNGDJIF.Count > 0)
            {
                ((EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)ReadFieldA(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(GetClient(), EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.CPBMPKDGDIAEMECIMFBHADFMDFNOMOPABFNA, m, e.ToString());
            }
            // Only codes 5 and 103 set a name, so changes to the default balance are never
            // recorded here.
            if (currencyName != string.Empty)
            {
                // Any exception from recording is swallowed, so a failed record never undoes or
                // interrupts the balance change already made.
                try
                {
                    // An empty reason skips recording altogether.
                    if (s.Length > 0)
                    {
                        ((FFCOADIHOGDNLLFPDMBDOLGJEOGEIMHLGBEK.AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK)ReadFieldB(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).GAAOPMKFMGHBBEIBPEIEFJNOIJCNBDLCPNAI(GetId(), e, previousAmount, m, s, Convert.ToInt32(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp()));
                    }
                }
                catch
                {
                }
            }
        }

        public int HMOMECINFKANJEELHIBEBJDMIGGNJFAECJMC() => NNIOBCJMKOOHFIOABLNKKPINPJEEMBCJPNPB;
        public void NCKICFKHKFIMLKKDDLKDCFALAGMKHLOEFIMI(int e) => NNIOBCJMKOOHFIOABLNKKPINPJEEMBCJPNPB = e;
        /// <summary>
        /// Looks up e in the dictionary and returns the entry's stored field, or 0 when there is no
        /// entry.
        /// </summary>
        public int ABJBFFDKJPAMNBLFAPCOCCNNPFHENGHLJFGF(int e)
        {
            if (GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE.TryGetValue(e, out var item))
            {
                return item.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO;
            }
            return 0;
        }
        /// <summary>
        /// Maps the entry's stored field and m to a result code. A missing entry, 0, or any value
        /// above 4 gives 5. For example, 3 gives 1 when m is true and 3 when false, while 1 or 2
        /// gives 2 or 0.
        /// </summary>
        public int CFNPMFLOHPAGPOFEDFFBECCJCMNOHIFKDBBG(int e, bool m)
        {
            if (!GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE.TryGetValue(e, out var item))
            {
                return 5;
            }
            switch (item.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO)
            {
                case 0:
                    return 5;
                case 1:
                case 2:
                    return (m ? 2 : 0);
                case 3:
                    return (m ? 1 : 3);
                case 4:
                    return (m ? 0 : 3);
                default:
                    return 5;
            }
        }
        /// <summary>
        /// Resets four counters to zero together.
        /// </summary>
        public void NOLCHJOIIANNIHOLDCDHCAJBOKMHKMLHFFFC()
        {
            GPOMJPMKFEMPAFKAOLFIINMMGOFGIJDBBINO = 0;
            PBKJDAAIDKAIKDOCODCNPGGEPNKOOMAHOCAC = 0;
            ALAEIFBBCJPHDINEMIGDCOGLIGEIFMIBNDDB = 0;
            DOIMJAMHDKHNBLHGGGCIPFHEODMNGAFLKBGB = 0;
        }
        public int NLHOJCFFMHBHEIGPEMHJILEBGLKIKAKGNLDF() => OIAEIOOGKNKLIEIFEHJDECPODLGLMNNGFNBE;
        /// <summary>
        /// Sends "48|" to the client only when the value goes from zero to a positive amount. Going
        /// from 0 to 5 sends it, but going from 5 to 8 does not.
        /// </summary>
        public void KHLHKMHOGINIFCDAAHGHLKGHFIFCKMECIJMO(int e)
        {
            if (OIAEIOOGKNKLIEIFEHJDECPODLGLMNNGFNBE == 0 && e > 0)
            {
                GetClient()?.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("48|");
            }
            OIAEIOOGKNKLIEIFEHJDECPODLGLMNNGFNBE = e;
        }
        public int MBDNCNDMNGNOKDAKLCKCKNGKDMNPKJCIAFOB() => MJBFHMLMMLPLKNGOGNNAGLFEBDFJJLDCMILK;
        public void ENPFBBGJFPCDJDMCPOMJGEJKEPJILBJCFKHN(int e) => MJBFHMLMMLPLKNGOGNNAGLFEBDFJJLDCMILK = e;
        /// <summary>
        /// True when the object returned by the call reports more than zero extras.
        /// </summary>
        public bool EIOHLIGBGIIKJJNECHAJNBOHOKCNCCKEDECB() => KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetExtraCount() > 0;
    }
}
