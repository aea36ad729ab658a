/*
 * Handles one incoming message whose first string either asks for a promotion or lists entries
 * separated by semicolons. A string containing "gamesmaker" gets one of three promotion packets,
 * chosen at random. Any other string is echoed back together with a key taken from its last usable
 * entry. That key is then looked up, and the item's kind decides whether a countdown, a reward or
 * community-goal packets follow. The whole body sits in a try with an empty catch, so any
 * exception ends the handling quietly and only packets already sent reach the client.
 */
using System.Runtime.CompilerServices;
using System;

namespace AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP
{
    internal partial class OIFGBDGBFNENMNKJHHHMPJGEFAKCPLDDFPKB : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            try
            {
                // The message is read once here, and every later branch works on this one string.
                string data = m.PopString();
                if (StringContains(data, "gamesmaker"))
                {
                    // Random.Next(1, 4) excludes its upper bound, so promoType is 1, 2 or 3 and
                    // exactly one branch below runs; a new Random is created on every call.
                    int promoType = new System.Random().Next(1, 4);
                    if (promoType == 1)
                    {
                        SendPacket(e, new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.LFCAMLLDPIPJIJDDCOKIBMHBBHFMKIIGOPDH(((KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO)GetManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).MEMICBCBEANOPLHOIAEEIIEOOOHDBDLANOFM(), "DiamondsPromo"));
                    }
                    else if (promoType == 2)
                    {
                        SendPacket(e, new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.LFCAMLLDPIPJIJDDCOKIBMHBBHFMKIIGOPDH(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF().MJOHCAGFJCLPJMPILCGBHGCLJBEMGJLMJGAC(), "RespectsPromo"));
                    }
                    else if (promoType == 3)
                    {
                        e.SendMessage(new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.LFCAMLLDPIPJIJDDCOKIBMHBBHFMKIIGOPDH(((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF().EMHODMNNKAENMAALEHGKNDFKLNMGLAGHKHDB(), "AchiviementsPromo"));
                    }
                    // The promotion path always returns here and never reaches the entry lookup.
                    return;
                }

                // entryKey stays empty when no part qualifies, and that empty key is still echoed
                // and looked up.
                string entryKey = "";
                string[] parts = (string[])SplitString(data, new char[]{';'});
                // Each qualifying part overwrites entryKey, so the last one wins: "a,b;c,d;"
                // splits into "a,b", "c,d" and "", the empty part is skipped, and entryKey ends as
                // "d".
                for (int i = 0; i < parts.Length; i++)
                {
                    // Parts ending in a comma are skipped, while a part with no comma at all makes
                    // the index 1 below throw IndexOutOfRangeException, which the outer catch
                    // absorbs.
                    if (IsNullOrEmpty(parts[i]) || StringEndsWith(parts[i], ","))
                    {
                        continue;
                    }
                    entryKey = parts[i].Split(new char[]{','})[1];
                }
                // This reply goes out before the lookup, so the client receives it even when no
                // item matches or a later step throws.
                e.SendMessage(new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.IFKMPCHBLPGKPCJLEOIOOEOIFEOGKAHLIFPG(data, entryKey));

                KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD item = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF().LBACIAJLLOHCDHBLPJBAOGHBMLEJAFDCAEKE(entryKey);
                // An unknown key ends the handling after the echo.
                if (item == null)
                {
                    return;
                }

                switch (item.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO)
                {
                case KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.Countdown:
                case KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.EventCountdown:
                    {
                        // Countdown items without extra data get nothing beyond the echo.
                        if (IsNullOrEmpty(GetExtraData(item)))
                        {
                            return;
                        }
                        // The item's first integer value is treated as a Unix timestamp and
                        // compared with the current time.
                        int timestamp = GetIntValue(item, 0);
                        int remaining;
                        // A time at or past the timestamp clamps to zero. Otherwise the gap is
                        // rounded by Convert.ToInt32, so a timestamp of 1060 checked at time
                        // 1000.4 gives a gap of 59.6 and sends 60.
                        if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() >= timestamp)
                        {
                            remaining = 0;
                        }
                        else
                        {
                            remaining = ToInt32(System.Math.Abs(GetCurrentTime() - timestamp));
                        }
                        // The label is the first comma-separated field of the whole message, not
                        // of the chosen entry, so "a,b;c,d" sends "a".
                        SendPacket(e, new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.EIGDBKMBOCKEPLNCHKAPBMKICFECJNGDEECN(data.Split(new char[]{','})[0], remaining));
                        break;
                    }
                case KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.Reward:
                    {
                        if (IsNullOrEmpty(GetExtraData(item)))
                        {
                            return;
                        }
                        // The item's first string value goes, with the sender's user, to the game
                        // handler; that call's result and the same user form the reward packet.
                        string value = item.BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(0);
                        SendPacket(e, new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.IJPIGBIKMPGANIELMPEDBKNLONLOBEOAFIKD(((EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)GetGameHandler(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).OGJEAHMDBJKGKKNKGMGIMMMMPNEDBBJLLPLN(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), value), e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
                        break;
                    }
                case KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.CommunityGoal:
                    {
                        KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID target;
                        // Both checks must pass: extra data must be present and the item must be
                        // of the community-goal subtype. Because of short-circuiting, target is
                        // assigned only when the first check passes, and it is used only after
                        // both have passed.
                        if (string.IsNullOrEmpty((string)GetExtraData(item)) || (target = item as KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID) == null)
                        {
                            return;
                        }
                        // The goal packet for this user's id and a user packet are sent first,
                        // whatever the goal's status.
                        e.SendMessage(new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.MGDHOCKEGBDBPABPDIHBDIKDMHMHGFDJGIPP(target, ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUser(e)).GetId()));
                        e.SendMessage(new BMJNCEOADJLFHAGNAMLEEMODPNBDBIPPJNIF.LFKOLDAGHCBHJLCPNBOIIKDFCEFAHGOGHKBO((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUser(e)));
                        // A packet carrying the item's value follows only when this flag on the
                        // target is set.
                        if (target.KKAILELPEMHKKOBEKKMAHMDOCCCLOCDOGLML)
                        {
                            SendPacket(e, new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.LFCAMLLDPIPJIJDDCOKIBMHBBHFMKIIGOPDH(target, item.EFLHELGDCNFHCKJCDBFKADLCOMAANKJINGPP));
                        }
                        // A completed goal stops here; otherwise a final packet reports what
                        // HasUser returns for this user's id.
                        if (target.PEOHCAIEOMAHKEKIKEOIAONLNKACPOBKIBMA == KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.MILGIBGDLIBACCFGKCMECPAGHKJKPOOAJEME.Completed)
                        {
                            return;
                        }
                        e.SendMessage(new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.HMEMACNOBKBJMFGJDKFCPPEHHOIIJOOPBNFJ(HasUser(target, ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetUser(e)).GetId())));
                        break;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs the shared setup call and then hne, whose body is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OIFGBDGBFNENMNKJHHHMPJGEFAKCPLDDFPKB()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            hne(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringContains(object e, object m)
        => ((string)e).Contains((string)m);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManager(object e)
        => ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)e).LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendPacket(object e, object m)
        => ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)m);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        => HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object e, object m)
        => ((string)e).Split((char[])m);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object e)
        => string.IsNullOrEmpty((string)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object e, object m)
        => ((string)e).EndsWith((string)m);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExtraData(object e)
        => ((KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD)e).CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGameHandler(object e)
        => ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)e).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntValue(object e, int m)
        => ((KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD)e).NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(m);
        /// <summary>
        /// Returns the Unix timestamp as a double, so the countdown subtraction keeps fractions
        /// until ToInt32 rounds them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetCurrentTime()
        => HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer with halves going to even, and throws
        /// OverflowException outside the int range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(double e)
        => Convert.ToInt32(e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUser(object e)
        => ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasUser(object e, int m)
        => ((KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID)e).AIBOFOLKJHNIKGJHNINCBHAFEOEAGHKKEMFI(m);

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void hne(object instance)
        {
        }
    }
}
