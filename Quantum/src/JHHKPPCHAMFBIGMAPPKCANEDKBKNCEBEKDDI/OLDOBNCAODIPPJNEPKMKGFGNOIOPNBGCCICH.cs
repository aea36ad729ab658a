/*
 * Implements the "command_transfer" command, whose first argument selects an action and whose
 * second argument is a room id. "list" prints every room the room manager returns as "[id] >
 * name". "to N" sends the current room a message built from N and does not check that N exists.
 * "from N" first resolves room N through the room manager and then sends that room a message built
 * from the current room's id. For example, in room 10, "to 55" messages room 10 with 55, while
 * "from 55" messages room 55 with 10. Only "from" leaves the switch; every other branch returns
 * inside it.
 */
namespace JHHKPPCHAMFBIGMAPPKCANEDKBKNCEBEKDDI;

internal class OLDOBNCAODIPPJNEPKMKGFGNOIOPNBGCCICH : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
{
    public OLDOBNCAODIPPJNEPKMKGFGNOIOPNBGCCICH()
    {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }

    public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() => "command_transfer";

    public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() => "%destination% %roomid%";

    public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() => "Transferir usuarios de una sala a otra";

    public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP m, string[] o)
    {
        if (o.Length == 1)
        {
            e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No hay destinación", 1);
            return;
        }

        // The match is ordinal and case-sensitive, so "TO" or "List" falls to the default error.
        switch (o[1])
        {
            case "list":
                {
                    // Any id argument after "list" is ignored.
                    foreach (var room in HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().BKKJEDCEHPKIKJPJGGDJIEDMLAFNDEILFEPM())
                        e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB($"[{room.RoomId}] > {room.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH}", 0);
                    return;
                }
            case "to":
                {
                    // o holds the command word, the action and the id, so length 2 means the id is
                    // missing.
                    if (o.Length == 2)
                    {
                        e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No hay RoomID", 1);
                        return;
                    }

                    if (!int.TryParse(o[2], out var roomId))
                    {
                        e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("RoomID inválido", 1);
                        return;
                    }

                    m.SendMessage(new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG(roomId), false);
                    return;
                }
            case "from":
                {
                    if (o.Length == 2)
                    {
                        e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No hay RoomID", 1);
                        return;
                    }
                    // break is used only here, so the parsing and lookup below run for "from"
                    // alone.
                    break;
                }
            default:
                {
                    e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Parametros inválidos: :transfer from-to , roomid", 1);
                    return;
                }
        }

        // o[2] is known to exist here because the "from" case rejected length 2.
        if (!int.TryParse(o[2], out var roomId1))
        {
            e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("RoomID inválido", 1);
            return;
        }

        // A room id that is not found ends the command with a message before anything is sent.
        if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId1, out var instance))
        {
            e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Ups, La sala no se encontró", 1);
            return;
        }

        instance.SendMessage(new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG(m.RoomId), false);
    }
}
