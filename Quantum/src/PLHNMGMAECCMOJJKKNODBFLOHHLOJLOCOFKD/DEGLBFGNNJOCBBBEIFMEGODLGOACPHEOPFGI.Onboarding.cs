/*
 * Keeps per-user session state: dates, flags, counters, a gate for a VIP referral offer, a step
 * that finishes or starts the registration guide, a guard against temporary sessions, and a
 * rolling buffer of recent chat lines. Most members are plain accessors over private fields. The
 * guide step, the reset at FNJJPJJCHPBFMBFPNPOJGLBGHAKPNIPHMBCE and the elapsed-time property at
 * HMEJLOENAOIBPCFJIIMHBNFIPGGLEAGHAEKI share a start time, a flag and a counter. The chat buffer
 * is grown, read, listed and trimmed by the PGOAPEHHCMDJCMLLNCOMCBBHBBBOGMEDEEMC overloads and the
 * two methods after them.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
#pragma warning restore
namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        public DateTime AIKEMLIMMILDOJBBBJBDFBPGFIMILHJHCNDA { [MethodImpl(MethodImplOptions.NoInlining)]get { return PGFAKGOJKBMPBOGOJONAKLFJCJCNHGHJCOIO; }[MethodImpl(MethodImplOptions.NoInlining)]set { PGFAKGOJKBMPBOGOJONAKLFJCJCNHGHJCOIO = value; } }
        public DateTime CBBINPIAKEIPKIMGHLDHLALEPFGJODJHKION { [MethodImpl(MethodImplOptions.NoInlining)]get { return IADCIDCNCKBKFFLILBMJHCHMMKNKGGNKMMMC; }[MethodImpl(MethodImplOptions.NoInlining)]set { IADCIDCNCKBKFFLILBMJHCHMMKNKGGNKMMMC = value; } }
        public DateTime GGEFMFFHKKLGDHJBFKKCAFPPDAIKLFKPBPBG { [MethodImpl(MethodImplOptions.NoInlining)]get { return IGJFOPDIDCIMELMCKBEGCEHPGOMINMDJKIHC; }[MethodImpl(MethodImplOptions.NoInlining)]set { IGJFOPDIDCIMELMCKBEGCEHPGOMINMDJKIHC = value; } }
        public DateTime CIMBMENAGLHMKHNOKFIKHMHKLBLEINIPEDGL { [MethodImpl(MethodImplOptions.NoInlining)]get { return ENMPMNAEMPEAGIPBBEBGMAOPKLFMIAIEJLHJ; }[MethodImpl(MethodImplOptions.NoInlining)]set { ENMPMNAEMPEAGIPBBEBGMAOPKLFMIAIEJLHJ = value; } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() { return LCGODKPMHDLOEIAHEHMLKIJFBJHHEEJAEFFA; }
        public string NKLEHPLODKHFEJNKECNAPFCHLGENJNGHAJOD { [MethodImpl(MethodImplOptions.NoInlining)]get { return CNLFBEDDBCIHJGDBHMKJFIHKPNKONNEKJGGP; }[MethodImpl(MethodImplOptions.NoInlining)]set { CNLFBEDDBCIHJGDBHMKJFIHKPNKONNEKJGGP = value; } }
        [MethodImpl(MethodImplOptions.NoInlining)] public int PDMADOOMNCHKKNENEBLBJNFFNIACEFOCNNME() { return NAAMHHHPLAPJBDHJNOFEDIGDGACGKPIMKLBE; } [MethodImpl(MethodImplOptions.NoInlining)] public void KKMHBIABJJKJJJBCFNENJFAKOJADPMPPKBGJ(int value) { NAAMHHHPLAPJBDHJNOFEDIGDGACGKPIMKLBE = value; }
        public int CGCKENJDCIBMGNAKDBLKGLJJNKNBHFJAGAKH { [MethodImpl(MethodImplOptions.NoInlining)]get { return OIILOPFMEFFPFGKFDPCAFEADLGKNKJGDGLHL; }[MethodImpl(MethodImplOptions.NoInlining)]set { OIILOPFMEFFPFGKFDPCAFEADLGKNKJGDGLHL = value; } }
        public global::JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG { [MethodImpl(MethodImplOptions.NoInlining)]get { return FDEKMIBFMLMMJDKKOGCBFKFFJFMOLPKCMCEN; }[MethodImpl(MethodImplOptions.NoInlining)]set { FDEKMIBFMLMMJDKKOGCBFKFFJFMOLPKCMCEN = value; } }
        public bool NBDJLJLANMKDMOLKGDBHLGGLPBNPDMKBBLGI { [MethodImpl(MethodImplOptions.NoInlining)]get { return FLDKELBGLDCOHCPDFKBJFLDIIFNKOKBGMDHK; }[MethodImpl(MethodImplOptions.NoInlining)]set { FLDKELBGLDCOHCPDFKBJFLDIIFNKOKBGMDHK = value; } }
        public bool CIKDJPBDBMOAJLGKHGGFOJKKKCKEPGILAKJE { [MethodImpl(MethodImplOptions.NoInlining)]get { return MLJNIAFPCGENDMAHBAOLCHOEIHMLDMFDIEKN; }[MethodImpl(MethodImplOptions.NoInlining)]set { MLJNIAFPCGENDMAHBAOLCHOEIHMLDMFDIEKN = value; } }
        public bool EMFIBKIAONDJHNKDDGJKHGBFAJPCCABPMCJH { [MethodImpl(MethodImplOptions.NoInlining)]get { return LNLEONKDCMHEMDGNMDNHMIMBKFOAHLHOAFFB; }[MethodImpl(MethodImplOptions.NoInlining)]set { LNLEONKDCMHEMDGNMDNHMIMBKFOAHLHOAFFB = value; } }
        public bool NNIIDKNFCKMJKCFIJPBMGPIBOPNNNLOBCNCP { [MethodImpl(MethodImplOptions.NoInlining)]get { return JECABIILKNIOMMEKAEEPDCOPKKAEGGNHPJKO; }[MethodImpl(MethodImplOptions.NoInlining)]set { JECABIILKNIOMMEKAEEPDCOPKKAEGGNHPJKO = value; } }
        public bool EGMKDMCCMPDNOAELPHJMAIHJPHMJAIGANGAA { [MethodImpl(MethodImplOptions.NoInlining)]get { return BAFMDKIBKKIDFIMNMJLKBLBAGAPLPLIKIGKD; }[MethodImpl(MethodImplOptions.NoInlining)]set { BAFMDKIBKKIDFIMNMJLKBLBAGAPLPLIKIGKD = value; } }
        public bool FFAEHAOKOHBLKLCPKDGALHJBFPBGLPLOFMFP { [MethodImpl(MethodImplOptions.NoInlining)]get { return KAGIEFFPOPBDOMLCLMNADFCCLPLENNKMIEPO; }[MethodImpl(MethodImplOptions.NoInlining)]set { KAGIEFFPOPBDOMLCLMNADFCCLPLENNKMIEPO = value; } }
        public bool LCNOENKIJODBFIOHBJNBFOIJDHHLAJGFPBDK { [MethodImpl(MethodImplOptions.NoInlining)]get { return BGBJGOHMCPDPOLOCDNDJDNPEADDMDLHHABJH; }[MethodImpl(MethodImplOptions.NoInlining)]set { BGBJGOHMCPDPOLOCDNDJDNPEADDMDLHHABJH = value; } }
        /// <summary>
        /// True only when every gate passes, checked in order. At least 172800 seconds (two days)
        /// must have passed since GPOGFECBFIOCDAGBCKKIAIOINJBIIJDFPJBH.
        /// LCNOENKIJODBFIOHBJNBFOIJDHHLAJGFPBDK must be false. Online time must be at least 21600.
        /// LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG must be non-null and
        /// DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM set. At least 518400 seconds (six days) must have
        /// passed since that object's timestamp. Last, the "vipreferoffer_enabled" setting must be
        /// on.
        /// </summary>
        public bool PBKPNNGCLCBIAHDLHNLECEDJDKJJFMLIAFOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Convert.ToInt32 throws OverflowException if the difference falls outside the
                // Int32 range. A result of 172799 still returns false; 172800 passes.
                if (Convert.ToInt32(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - GPOGFECBFIOCDAGBCKKIAIOINJBIIJDFPJBH()) < 172800)
                {
                    return false;
                }

                if (LCNOENKIJODBFIOHBJNBFOIJDHHLAJGFPBDK)
                {
                    return false;
                }

                // The online time goes through Convert.ToInt32 too, so 21599 fails and 21600
                // passes this gate.
                if (Convert.ToInt32(KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetOnlineTime()) < 21600)
                {
                    return false;
                }

                // The same method is called again two checks below, so this null test guards that
                // second call only while it keeps returning a non-null object.
                if (LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG() == null)
                {
                    return false;
                }

                if (!DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM)
                {
                    return false;
                }

                // This difference is compared as a long without conversion. 518399 fails; 518400
                // passes.
                if (ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG().LFFLCNEADPPEJMCDCDBACBLJPLIDBMCKNFNB < 518400)
                {
                    return false;
                }

                // The settings lookup runs only after every cheaper check has passed, and its
                // result alone decides the final true or false.
                if (ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().GetBool("vipreferoffer_enabled"))
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Measured against DateTime.Now (local time), using the start time written when the
        /// non-instant guide begins or through the write-only property below.
        /// </summary>
        public TimeSpan HMEJLOENAOIBPCFJIIMHBNFIPGGLEAGHAEKI { [MethodImpl(MethodImplOptions.NoInlining)]get { return DateTime.Now - JLJHJPBPFJBFNMBNOGOOKGAEBMFLNPAPLGEK; } }
        /// <summary>
        /// Write-only access to the same start time, so callers can move the point the elapsed span
        /// is measured from.
        /// </summary>
        public DateTime PBOBKAIKMKINEPLJNPECEECOKMENFNJLGGLO { [MethodImpl(MethodImplOptions.NoInlining)]set { JLJHJPBPFJBFNMBNOGOOKGAEBMFLNPAPLGEK = value; } }
        /// <summary>
        /// Counter cleared to 0 both when the timed guide starts and in
        /// FNJJPJJCHPBFMBFPNPOJGLBGHAKPNIPHMBCE.
        /// </summary>
        public int PPHLHDGELCBKGNCMDMOFFPNPNNDNAIGCDEBI { [MethodImpl(MethodImplOptions.NoInlining)]get { return IIAPBDMJMDBHLMECMBHDPLIKMFIBDILBLGBH; }[MethodImpl(MethodImplOptions.NoInlining)]set { IIAPBDMJMDBHLMECMBHDPLIKMFIBDILBLGBH = value; } }
        /// <summary>
        /// Either completes registration at once or starts a timed guide. Completion gives one step
        /// of the "ACH_RegistrationCompleted" achievement, calls
        /// ENPFBBGJFPCDJDMCPOMJGEJKEPJILBJCFKHN(0) and GPPMFDDJNEAPHIAHGNLPEHCLMAEEKECNJPAA(true),
        /// and clears CIKDJPBDBMOAJLGKHGGFOJKKKCKEPGILAKJE. That block appears three times, and all
        /// copies must change together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPGKEGMJEPFMBEDHINOEGCENBFIAJHJCOEKD(bool instant)
        {
            // When the flag is already set, completion runs whatever instant says and skips the
            // HAIJKAFFFGBAOPPLPCCFFEOLMFCJFHKEAALN check.
            if (HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL)
            {
                ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(GetClient(), "ACH_RegistrationCompleted", 1, false);
                ENPFBBGJFPCDJDMCPOMJGEJKEPJILBJCFKHN(0);
                GPPMFDDJNEAPHIAHGNLPEHCLMAEEKECNJPAA(true);
                CIKDJPBDBMOAJLGKHGGFOJKKKCKEPGILAKJE = false;
            }
            else
            {
                // A true result here ends the call with no state changed and nothing sent.
                if (HAIJKAFFFGBAOPPLPCCFFEOLMFCJFHKEAALN())
                {
                    return;
                }

                if (instant)
                {
                    ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(GetClient(), "ACH_RegistrationCompleted", 1, false);
                    ENPFBBGJFPCDJDMCPOMJGEJKEPJILBJCFKHN(0);
                    GPPMFDDJNEAPHIAHGNLPEHCLMAEEKECNJPAA(true);
                    CIKDJPBDBMOAJLGKHGGFOJKKKCKEPGILAKJE = false;
                }
                else
                {
                    // Starting the guide records the start time, raises the flag that completion
                    // later clears, zeroes the counter, then sends a help bubble anchored to the
                    // bottom-bar "me" menu.
                    JLJHJPBPFJBFNMBNOGOOKGAEBMFLNPAPLGEK = DateTime.Now;
                    CIKDJPBDBMOAJLGKHGGFOJKKKCKEPGILAKJE = true;
                    PPHLHDGELCBKGNCMDMOFFPNPNNDNAIGCDEBI = 0;
                    GetClient().IIHAOGHEJEKHCANEHLEFLJBPFHDDIEAFJBMB(new BELNJHICDOMNCGOKBFHCGBFCMEMOPMFIPALF.EHLGJMJBJCHBGLEJCKOHIPGDNKCOIJGDNAHL("helpBubble/add/BOTTOM_BAR_MEMENU/Para cambiar tu ropa, ver tus logros y demás, haz clic en el menú 'Yo'"));
                    // The flag is read again after the bubble is sent, so completion still runs in
                    // this call if the flag is set by then.
                    if (HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL)
                    {
                        ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(GetClient(), "ACH_RegistrationCompleted", 1, false);
                        ENPFBBGJFPCDJDMCPOMJGEJKEPJILBJCFKHN(0);
                        GPPMFDDJNEAPHIAHGNLPEHCLMAEEKECNJPAA(true);
                        CIKDJPBDBMOAJLGKHGGFOJKKKCKEPGILAKJE = false;
                    }
                }
            }
        }
        /// <summary>
        /// Whether the user is a temporary session kept from the action (one without
        /// IJBOGPMEMNLOCNDNFGODNAHGNHCCALFNEIIF set, which lets it act); when notify is true, that
        /// blocked visitor also gets the "create an account" message, but only if the connection
        /// object is not null. Other users are not kept from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool BBKKDOHINNDBLDBLMFPDHJCGLIAGKAOAKLLL(bool notify)
        {
            if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM)
            {
                if (IJBOGPMEMNLOCNDNFGODNAHGNHCCALFNEIIF)
                {
                    return false;
                }

                if (notify)
                {
                    if (GetClient() != null)
                    {
                        GetClient().MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("Estás en una sesión temporal, para poder hacer esto debes crear una cuenta.");
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Appends one line to the recent-chat buffer and returns every buffered line joined with
        /// no separator. The oldest line is dropped once 9 are held, which caps the buffer at 9
        /// entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string PGOAPEHHCMDJCMLLNCOMCBBHBBBOGMEDEEMC(string message)
        {
            // Trimming happens before the add, so the count never exceeds 9. With 9 held, index 0
            // goes and the new line makes 9 again.
            if (HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC.Count >= 9)
            {
                HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC.RemoveAt(0);
            }
            HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC.Add(message);
            
            // string.Concat over the list treats null entries as empty strings, so a null line
            // adds nothing to the joined text.
            return string.Concat(HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC);
        }
        /// <summary>
        /// Reads the same joined text without changing the buffer. An empty buffer gives an empty
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string PGOAPEHHCMDJCMLLNCOMCBBHBBBOGMEDEEMC()
        {
            return string.Concat(HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC);
        }
        /// <summary>
        /// Pairs each buffered line with the same value, GetId, as
        /// read on each pass, keeping the original order. An empty buffer gives an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Tuple<int, string>> LAMAKJFGCKOIMNAIPALDJGFPLJJDBFFJCCJK()
        {
            List<Tuple<int, string>> result = new List<Tuple<int, string>>(HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC.Count);

            foreach (string message in HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC)
            {
                result.Add(Tuple.Create(GetId(), message));
            }
            return result;
        }
        /// <summary>
        /// Drops the most recently added line, undoing the last append. The count guard keeps
        /// RemoveAt from getting index -1 on an empty buffer, which makes the call a no-op there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NLODGBDFBKPJOIPMPPMHMPMPPALPBGAFIJFN()
        {
            if (HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC.Count > 0)
                HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC.RemoveAt(HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC.Count - 1);
        }
        /// <summary>
        /// Clears a flag and zeroes a counter together, so the two are always reset as a pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LFFJIELNDKOILHHDKEJIIDFPPKDCJEKNMNBP()
        {
            IFGILEHNMLEHHELGCBBPBANEIMLNCFFAPPFE = false;
            FBJDHOJIAJDEIAGDKBIGKCCBLBCBAJPNPLLE = 0;
        }
        /// <summary>
        /// Sends "33|s," followed by GetTimestamp() only when MKKOHMKJNGABOGBHENIAAICMJNPCKKNCHLAO
        /// is set, HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL is not, and a client exists. In every other
        /// case it does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EPLEJAGAKIJKGDOALOGNLMOEDHLJGABIJKDL()
        {
            if (MKKOHMKJNGABOGBHENIAAICMJNPCKKNCHLAO)
            {
                if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL)
                {
                    if (GetClient() != null)
                    {
                        GetClient().ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("33|s," + GetTimestamp());
                    }
                }
            }
        }
        /// <summary>
        /// Undoes the state the timed guide set up: the counter goes back to 0 and the flag is
        /// cleared. The recorded start time stays as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNJJPJJCHPBFMBFPNPOJGLBGHAKPNIPHMBCE()
        {
            PPHLHDGELCBKGNCMDMOFFPNPNNDNAIGCDEBI = 0;
            CIKDJPBDBMOAJLGKHGGFOJKKKCKEPGILAKJE = false;
        }
        /// <summary>
        /// Method-pair access to the flag that EPLEJAGAKIJKGDOALOGNLMOEDHLJGABIJKDL checks before
        /// sending its message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public bool AIPMCFEFDCFCNPGJGOAHMKMHPMBMFICGANNO() { return MKKOHMKJNGABOGBHENIAAICMJNPCKKNCHLAO; } [MethodImpl(MethodImplOptions.NoInlining)] public void CMJICNNANMBPCOBCAPMNNDHGCOHIDHCGHBHD(bool value) { MKKOHMKJNGABOGBHENIAAICMJNPCKKNCHLAO = value; }
        public bool NKLGCMHJLOMADJIGMPPGLOKMCIHCJKIMGAHI { [MethodImpl(MethodImplOptions.NoInlining)]get { return NIDMBEEBPLHMEMDECJPKOKPKBIEBIAGELBBI; }[MethodImpl(MethodImplOptions.NoInlining)]set { NIDMBEEBPLHMEMDECJPKOKPKBIEBIAGELBBI = value; } }
        /// <summary>
        /// The getter reports false whenever there is no client or the client's
        /// OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI() is null, whatever was stored. The setter stores
        /// without checks, so a value set while disconnected shows again once both are non-null.
        /// </summary>
        public bool BIMDBAPDMMDFLHAGMADBJDOOGENGOBLFDIEK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (GetClient() == null || GetClient().OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI() == null)
                {
                    return false;
                }

                return OMELJNLMEILHHLJLIOELLGGMKNEIGEDJHKHM;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { OMELJNLMEILHHLJLIOELLGGMKNEIGEDJHKHM = value; }
        }
    }
}
