/*
 * Persists and restores parts of a user's state. It looks up an item through the item manager of
 * the shared game instance and reads two dictionaries. It writes a rename to the `users` table and
 * saves a comma-joined room-state string to the `room_id` column. It also hands a stored value to
 * the client and then clears it. The save gathers an energy value, a flag and two room counters
 * first, then writes them in one UPDATE and ignores any database exception.
 */
using System.Runtime.CompilerServices;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// Sets item to null and returns false when FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC() is zero
        /// or negative. Otherwise it passes that value to the item manager's lookup, whose result
        /// and item become this method's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NCKINFOKLLLLIEAEENCEPCACMBJGPHFJGPOP(out FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA item)
        {
            item = null;
            if (this.FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC() <= 0)
            {
                return false;
            }
            FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.PKAEFNHCFFNGABJBJFHJDFAFIMMIPDAHMBLD itemManager = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB();
            return itemManager.OKJPKHNLBCBEIOAKHILMOOPJKAFCDKOHEOPH(this.FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC(), out item);
        }

        /// <summary>
        /// Returns the value mapped to key, or -1 when key is absent, so a stored -1 looks the same
        /// as a missing key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int JJLEBCNBCGLHENOFMECPPDLABMCNFFFCNAIK(int key)
        {
            int result;
            if (this.NMHGFKDJKKEOHACDHFBKIOJFIKAGGGNGDJIF.TryGetValue(key, out result))
            {
                return result;
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN PICBPJMNPJILIKMFKDIFBPIDAOAINMGCJIAO(string key)
        {
            ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN result;
            // The TryGetValue result is ignored, so a missing key returns the default value of the
            // result type.
            this.OAMFMAHALEDMDFPLJMDFCGODOECDFCJBGDDB.TryGetValue(key, out result);
            return result;
        }

        /// <summary>
        /// The value stored here is later handed the client and cleared by
        /// PCJOKCMKJPBPNCJEAFPDCMHIHIJPDIBNJIML.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DEGPOMOHKLGGLBNMCLHIEAIHMGABLOKKMKCM(FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.MPLPKEFOMBMKDPOKHFDCKLHNDCNFENIFAPJB value)
        {
            this.MJGDKCJDILIGKJKMOODOMHOPOCMKAANCELPH = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PGHGCMNICMMPPDOFGFHCIBMPLHHOLIBJHFAK(string newName)
        {
            // Runs PKKOABINKPAFICJDJDODJDIFHADJAOEJAFLC(false) and sets the name in memory before
            // the database row is written.
            this.PKKOABINKPAFICJDJDODJDIFHADJAOEJAFLC(false);
            this.BLLBONHIJBNPIEBJEGFJHCNBFBAHEEAINHJH(newName);
            using (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient = (GetInstance() as LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
            {
                // Writes the new username and the GHKNKJCLKFICMLDMNBNEOOBCONPACPPIMAAL() value as
                // last_change, resets changename to '0', and updates at most the one row whose id
                // is GetId().
                dbClient.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE("UPDATE `users` SET username=@newname,last_change=@lastchange,changename='0' WHERE `id` = @id LIMIT 1;");
                dbClient.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("newname", newName);
                dbClient.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("lastchange", this.GHKNKJCLKFICMLDMNBNEOOBCONPACPPIMAAL());
                dbClient.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("id", this.GetId());
                dbClient.MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG()
        {
            // Saves nothing when there is no client or once shutdown has begun.
            if (this.GetClient() == null)
            {
                return;
            }
            if (Quantum.QuantumEnvironment.ShutdownStarted)
            {
                return;
            }
            int energy = 0;
            bool nux = false;
            int gamepoint = 0;
            int trax = 0;
            FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA item;
            // A found item gives a negative energy, e.g. a GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO of
            // 5 gives -5. Otherwise a positive BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA() is used as
            // is, and 0 means neither.
            if (this.NCKINFOKLLLLIEAEENCEPCACMBJGPHFJGPOP(out item))
            {
                energy = (int)item.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO * -1;
            }
            else if (this.BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA() > 0)
            {
                energy = this.BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA();
            }
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO game = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC() as EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO;
            // The room counters and flag are read only when the room for
            // BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA() is found and its
            // MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD is false. Otherwise nux, gamepoint and trax
            // stay 0.
            if (game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(this.BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room) && !room.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
            {
                FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(this.GetId());
                if (roomUser != null)
                {
                    nux = roomUser.LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP;
                }
                gamepoint = room.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC;
                trax = room.FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO;
            }
            // Any exception from the database write is caught and dropped, so a failed save leaves
            // the old row without notice.
            try
            {
                using (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient = (GetInstance() as LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
                {
                    dbClient.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE("UPDATE `users` SET room_id=@rid WHERE `id` = @id LIMIT 1");
                    // Convert.ToInt32 turns the flag into 1 or 0. With energy -5, nux true,
                    // gamepoint 3 and trax 0, the stored text is "-5,1,3,0".
                    dbClient.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("rid", string.Format("{0},{1},{2},{3}", new object[]
                    {
                        energy,
                        System.Convert.ToInt32(nux),
                        gamepoint,
                        trax
                    }));
                    dbClient.EHNNMKNPKNICKJFDGFHGMNHOJDBKLCJBEGPP("id", this.GetId());
                    dbClient.MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA();
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KBLJJNCCBKDOODDHJPEDHPIGHBJMGNGEICFJ(bool sendNotice)
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            // The room message goes out only if the room for
            // KHAIMEABDCDMALLPDAEFBFCAJEEKKHBMOHJG() is found. It carries that room's id and the
            // NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() value.
            if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(this.KHAIMEABDCDMALLPDAEFBFCAJEEKKHBMOHJG(), out room))
            {
                room.SendMessage(new MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE.LIBJFAIIIMNCDCEKEAMDEEKFJJCPJELBNLLN(room.RoomId, this.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL()), true);
            }
            // Runs with 0 whether or not the room was found, before the optional notice to the
            // client.
            this.CLFPPFPGIKCGCHJJAPMNLHDKKCPJHHKHLIAK(0);
            if (sendNotice)
            {
                this.GetClient().SendMessage(new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.EIFHCJEPDHCJLJHKKOCFBBLIPDIEHNEPDABO());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PCJOKCMKJPBPNCJEAFPDCMHIHIJPDIBNJIML()
        {
            // After the stored value gets the client, it is set to null, so a second call does
            // nothing until DEGPOMOHKLGGLBNMCLHIEAIHMGABLOKKMKCM stores a new one.
            if (this.MJGDKCJDILIGKJKMOODOMHOPOCMKAANCELPH != null)
            {
                this.MJGDKCJDILIGKJKMOODOMHOPOCMKAANCELPH.OHLGHCCFEICMNGMMNFMFJAODJNAIJENDIHBO(this.GetClient());
                this.MJGDKCJDILIGKJKMOODOMHOPOCMKAANCELPH = null;
            }
        }
    }
}
