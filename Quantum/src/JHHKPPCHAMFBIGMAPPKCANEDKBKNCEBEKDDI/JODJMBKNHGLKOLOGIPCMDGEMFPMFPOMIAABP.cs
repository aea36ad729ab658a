/*
 * Implements the "command_sethomeroom" command, which takes no arguments and makes the room it is
 * typed in the new home room. It first passes the room id to each client returned by the client
 * manager whose FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO value is set. It then rewrites the first
 * entry of the comma-separated "tutorial_sethomeroomid" setting and writes the changes through one
 * database client. Finally it stores the same string in the in-memory settings, so the cached and
 * stored values match.
 */
namespace JHHKPPCHAMFBIGMAPPKCANEDKBKNCEBEKDDI;

internal class JODJMBKNHGLKOLOGIPCMDGEMFPMFPOMIAABP : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
{
    public JODJMBKNHGLKOLOGIPCMDGEMFPMFPOMIAABP()
    {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }

    public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() => "command_sethomeroom";

    public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() => "";

    public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() => "Cambiar recibidor para todos";

    public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP m, string[] o)
    {
        foreach (var client in HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().HNMJALFGMBIMGEMHCFLPIBLABKCKMEAEJCAN())
        {
            // Clients with no value here are skipped rather than dereferenced.
            if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                continue;
            client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().ENPFBBGJFPCDJDMCPOMJGEJKEPJILBJCFKHN(m.RoomId);
        }
        var homeRooms = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF("tutorial_sethomeroomid").Split(',');
        // Only the first comma-separated entry is replaced and the rest are kept: "12,34" read
        // while in room 99 becomes "99,34", and an empty setting splits to one empty entry and
        // becomes "99".
        homeRooms[0] = m.RoomId.ToString();
        using (var mySqlClient = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
        {
            // Only rows with online='0' are changed, and they get '0' rather than the room id.
            mySqlClient.MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA("UPDATE users SET home_room = '0' WHERE online='0'");
            mySqlClient.MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA($"UPDATE server_settings SET value = '{string.Join(",", homeRooms)}' WHERE variable='tutorial_sethomeroomid' LIMIT 1");
        }
        // The cache is updated after the database write with the same joined string, so later
        // reads of the setting see the new first entry.
        HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG("tutorial_sethomeroomid", string.Join(",", homeRooms));
        e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("La sala inicial ha sido cambiada para todos", 1);
    }
}
