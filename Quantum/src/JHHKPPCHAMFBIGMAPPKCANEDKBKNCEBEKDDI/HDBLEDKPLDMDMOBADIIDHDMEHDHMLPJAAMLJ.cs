/*
 * Implements the "command_fill" chat command, which takes one numeric argument. Its handler parses
 * that number and looks up the caller's entry in the room's user manager by the caller's id. It
 * then passes the caller, a value read from that entry and the number to a call on the room
 * object.
 */
using System;

namespace JHHKPPCHAMFBIGMAPPKCANEDKBKNCEBEKDDI;

internal partial class HDBLEDKPLDMDMOBADIIDHDMEHDHMLPJAAMLJ : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
{
    public HDBLEDKPLDMDMOBADIIDHDMEHDHMLPJAAMLJ()
    {
        JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        ckk(this);
    }

    /// <summary>
    /// The per-instance hook the constructor calls; the command needs nothing from it.
    /// </summary>
    private static void ckk(object instance)
    {
    }

    public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() => "command_fill";

    public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() => "%id%";

    public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() => "[DEBUG]";

    public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP m, string[] o)
    {
        // o[0] is the command word, so a length of one means no argument was typed; the command
        // then ends with no reply, unlike a non-numeric argument, which does get one.
        if (o.Length == 1)
            return;

        // Only o[1] is read and any later tokens are ignored; "fill 12" gives num = 12, while
        // "fill abc" or a value beyond int range fails the parse and sends the error text.
        if (!int.TryParse(Convert.ToString(o[1]), out var num))
        {
            e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Porfavor escribe un item valido", 1);
            return;
        }

        var floorItem = m.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
        // If the caller has no entry in this room, the command stops without a message.
        if (floorItem == null)
            return;
        m.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().DCOEMNGEIJJNGOPCFPPKNENGGGBGAONDHIAI(e, e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB().CJCPNFDCGHIIAJOLILIBMFGCCLHGDIHAGLMN(), floorItem.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(),
            num);
    }
}
