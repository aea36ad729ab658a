/*
 * Creates a group tied to a room from values popped off m in a fixed order: name, description,
 * room id, main colour, secondary colour, a part count, then the badge ints. All checks run before
 * anything changes. Most failures return without any reply, and only a missing room or a failed
 * creation sends an error text back. The constant is compared first but subtracted only after
 * creation succeeds, so a rejected request leaves that value unchanged. After creation the new
 * group id is stored on the room, the room's int list is cleared, the room is passed to
 * DNAFGHMNMBFMGMABEPHFFCKGKACHPPABFOFG, and the updates are sent.
 */
namespace LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
    using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

    internal partial class FHJCKOHBIIENLEBKDKFPJNBECJIBJMDHBIDI : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // This check runs before anything is popped, so a request below the constant is
            // dropped silently. The same constant is subtracted only once the group exists.
            if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().LFDDENLOEBIKMGAIPHDMIALGFHJLPGBDHOIO() < PDDEOEMCIGJFKDAPFGHMMBCHLLONNLLMEADL.BIAEPNFOPBINNDGFFFHCFANHGAADABMAOCAN)
            {
                return;
            }

            string name = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().MJGLILAMGNJJLOJFLKMAOAOIJNPIJCCFDKPI(m.PopString());
            string description = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().MJGLILAMGNJJLOJFLKMAOAOIJNPIJCCFDKPI(m.PopString());
            int roomId = m.PopInt();
            int mainColour = m.PopInt();
            int secondaryColour = m.PopInt();
            // badgePartsCount counts ints, not triples, and the loop below runs badgePartsCount /
            // 3 times.
            int badgePartsCount = m.PopInt();

            // A count of zero ends the request with nothing sent.
            if (badgePartsCount == 0)
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            // A null room is the only room failure that gets an error reply.
            if (room == null)
            {
                e.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("Sala inexistente o no está abierta, por favor abre la sala.");
                return;
            }

            // Only a room whose FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG equals the caller's id may go
            // on; other rooms are ignored without a reply.
            if (room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())
            {
                return;
            }

            // Any non-null result here stops the request silently.
            if (room.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA() != null)
            {
                return;
            }

            string badge = string.Empty;
            // Each pass pops three ints. For example, a count of 7 gives 2 passes that pop 6 ints,
            // and the seventh is never read, while a count of 1 or 2 gives no passes. part == 0 is
            // true only for the first triple.
            for (var part = 0; part < badgePartsCount / 3; part++)
            {
                badge += ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().LMPOOGGBALJNNNJLBGAEIMMDLLODOLOOPIEN(
							   part == 0,
							   m.PopInt().ToString(),
							   m.PopInt().ToString(),
							   m.PopInt().ToString());
            }

            MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group;
            // If creation fails, nothing has been subtracted and the room is still untouched.
            if (!ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().GMEJBIDAFLLCHJNFLLHODAMJCLHEPJLCFLKI(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), name, description, roomId, badge, mainColour, secondaryColour, out group))
            {
                e.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("Error del servidor");
                return;
            }

            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI info = e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            // The subtraction comes after success, and the next message reads the value it leaves.
            info.KPKEFMGBBEPDLKMBIAPEFEELPFBLNEBPHJJE(info.LFDDENLOEBIKMGAIPHDMIALGFHJLPGBDHOIO() - PDDEOEMCIGJFKDAPFGHMMBCHLLONNLLMEADL.BIAEPNFOPBINNDGFFFHCFANHGAADABMAOCAN);

            e.SendMessage(new DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD.DLPFBFOAACJIKAJDNGJPOFMOBCBELEKLHGFM(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().LFDDENLOEBIKMGAIPHDMIALGFHJLPGBDHOIO()));
            e.SendMessage(new NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE.AJPCJGJHPIHPMOGIENBLKPLNPCMCEDIKBBIF());

            room.HLMFLGEHIAPDLEDPONDLAPKCKHIFEDAPOCIM = group.GetId();

            List<int> roomList = room.FCNDGKGGOOKMHFBMMILKBFGLHBMLADLDILMM;
            if (roomList != null)
            {
                roomList.Clear();
            }

            // This call comes after the group id is set and the list is cleared, so it receives
            // the updated room.
            ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().DNAFGHMNMBFMGMABEPHFFCKGKACHPPABFOFG(room);

            // The extra message is sent only when the caller's value differs from the room's, and
            // it carries the room's value.
            if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA() != room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)
            {
                e.SendMessage(new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG(room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO));
            }

            // The final message pairs roomId with the new group's id.
            e.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.OCCEDDABPKGBEAPNOGINLCFCMLIFDPGIOEOI(roomId, group.GetId()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FHJCKOHBIIENLEBKDKFPJNBECJIBJMDHBIDI()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            fpz(this);
        }
    }
}
