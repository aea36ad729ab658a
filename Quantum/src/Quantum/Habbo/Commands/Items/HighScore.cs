/*
 * Answers a session's interaction with the item by sending it the score text stored in the item's
 * HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO string, wrapped in a HighscoreComposer packet. The string
 * must contain a comma, and the text after the first comma is the part that gets sent. The other
 * three handlers are empty.
 */
using IFurniInteractorType = FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;

namespace Quantum.Habbo.Commands.Items
{
    internal class HighScore : IFurniInteractorType
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(GameClient Session, Item Item)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(GameClient Session, Item Item)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(GameClient Session, Item Item, int Request, bool HasRights)
        {
            // Every guard returns quietly except the missing-comma case, which sends the session a
            // message.
            if (Session == null || Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                return;

            if (Item == null)
                return;

            Room Room = Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (Room == null)
                return;

            // The session's user must be in the session's current room, though the user is not
            // used after this check.
            if (Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()) == null)
                return;

            // The comma check runs first so that index 1 always exists after the split.
            if (string.IsNullOrEmpty(Item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO) || !Item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO.Contains(","))
            {
                // The text and the value 1 go to the session. The item is left unchanged.
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Error: No hay extradata", 1);
                return;
            }

            // For "a,120" the split gives "a" and "120", so "120" is sent. For "a,120,x" the part
            // sent is still "120".
            string Score = Item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO.Split(',')[1].ToString();
            Session.SendPacket(new HighscoreComposer(Score));
        }
        /// <summary>
        /// This entry does nothing for this item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(Item Item)
        {
        }
    }
}
