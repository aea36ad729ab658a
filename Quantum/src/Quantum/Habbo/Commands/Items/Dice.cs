/*
 * Keeps a counter as a number in the item's HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO string.
 * DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM resets the counter to "0".
 * PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO and JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH both advance it
 * through the shared Trigger helper, but only PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO runs a chain of
 * session, room and user checks first. Each write to the string is followed by a call to
 * GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP on the item.
 */
using IFurniInteractorType = FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;

namespace Quantum.Habbo.Commands.Items
{
    internal class Dice : IFurniInteractorType
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(GameClient Session, Item Item)
        {
            // Starting from "0" means the next Trigger produces "1".
            Item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
            Item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(GameClient Session, Item Item) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(GameClient Session, Item Item, int Request, bool HasRights)
        {
            // Each lookup below returns quietly on null, so the item changes only when every check
            // passes.
            if (Session == null || Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                return;

            Room Room = Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (Room == null)
                return;

            RoomUser User = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (User == null)
                return;

            // A false result from this room call, made with Session, true and false, ends the
            // request without any change.
            if (!Room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(Session, true, false))
                return;

            // Trigger runs only when this static check returns true for two values read from the
            // item and two read from the user.
            if (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(Item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), Item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), User.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, User.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ))
                Trigger(Item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(Item Item)
        {
            // This entry advances the counter with no session, room or user checks.
            Trigger(Item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Trigger(Item Item)
        {
            int Num;
            // When the string is not an integer, TryParse leaves Num at 0 and the increment is
            // skipped, so non-numeric data is rewritten as "0".
            if (int.TryParse(Item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, out Num))
                Num++;

            // Wraps the counter: "41" becomes "42", while "999" becomes 1000 and then 0.
            if (Num > 999)
                Num = 0;

            Item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = Num.ToString();
            Item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
        }
    }
}
