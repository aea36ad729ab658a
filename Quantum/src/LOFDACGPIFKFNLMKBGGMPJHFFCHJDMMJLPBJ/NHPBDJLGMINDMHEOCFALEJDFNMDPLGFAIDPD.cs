/*
 * Handles a packet that holds a group id followed by a user id. It returns without a reply unless
 * the group exists, the sender's id equals what HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK returns for
 * the group, and the group's check on the target id passes. It then resolves the target user and
 * changes the group through HLBGGNBKGPLPJIGLAELKHCMEIPIHFMPJNMLP. If the group's room is loaded,
 * it also updates the target's entity there, and it finally replies to the sender.
 */
namespace LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ
{
    partial class NHPBDJLGMINDMHEOCFALEJDFNMDPLGFAIDPD : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        /// <summary>
        /// Lets only a group's owner take a member's administrator rights, then updates that
        /// member's rights in the group's room.
        /// </summary>
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            int groupId = packet.PopInt();
            // The group id must be popped before the user id, because the packet holds them in
            // that order.
            int userId = packet.PopInt();

            MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group = null;
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(groupId, out group))
            {
                return;
            }

            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() != group.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK())
            {
                return;
            }

            if (!group.ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(userId))
            {
                return;
            }

            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)(object)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(userId);
            // A missing user is reported to the sender as text before the group is changed, so
            // nothing is altered.
            if (habbo == null)
            {
                session.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("Oops, an error occurred whilst finding this user.");
                return;
            }

            group.HLBGGNBKGPLPJIGLAELKHCMEIPIHFMPJNMLP(userId);

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = null;
            // When the group's room lookup fails, the group change stands and the reply at the end
            // is still sent.
            if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(group.RoomId, out room))
            {
                FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId);
                if (user != null)
                {
                    // The key is checked first, so removal is only attempted when the status is
                    // present.
                    if (user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("flatctrl 3"))
                    {
                        user.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("flatctrl 3");
                    }

                    user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
                    // The target's client may be null, for example when there is no connection;
                    // the rights message is then skipped while the flag above stays set.
                    if (user.GetClient() != null)
                    {
                        user.GetClient().SendMessage(new NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP.LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE(user.GetClient(), room.RoomId, 0));
                    }
                }
            }

            session.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.BENGEAJAONHLOHIJFGEICJFAFFMDNKIAPNFO(groupId, habbo, 2));
        }
        public NHPBDJLGMINDMHEOCFALEJDFNMDPLGFAIDPD()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            frj(this);
        }
    }
}
