/*
 * Hands a session's interaction with the item to the Soccer object that the item's room returns,
 * passing it the session's room user and the item. The placement, removal and
 * JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH handlers are empty, so only
 * PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO has any effect.
 */
using IFurniInteractorType = FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;

namespace Quantum.Habbo.Commands.Items
{
    internal class Gate : IFurniInteractorType
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(GameClient Session, Item Item) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(GameClient Session, Item Item) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(GameClient Session, Item Item, int Request, bool HasRights)
        {
            if (Session == null)
                return;

            if (Item == null)
                return;

            // The user is looked up by the session's id in the room the item returns, so a session
            // whose user is not in that room gets no effect.
            RoomUser User = Item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (User == null)
                return;

            Room Room = Item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
            if (Room == null)
                return;

            // When the room has no Soccer object, the interaction is dropped.
            var Soccer = Room.MMKCELOHFDNINLJINLDEKFMIBLLEIDJBLJIM();
            if (Soccer == null)
                return;

            // Request and HasRights are not used. The Soccer object receives only the user and
            // this item.
            Soccer.EHKCHAFHCHFHPLPAJIGBOICNMOPHIJOFCBIJ(User, Item);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(Item Item) { }
    }
}
