/*
 * Implements IFurniInteractor for an item whose string HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO and
 * int GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL decide whether PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO may
 * act. That handler looks up the session's room user. If the user stands on one of the item's
 * affected tiles, it stores the user's id in GJBIKK..., sends a UserVendingComposer and sets the
 * string to "1". Otherwise it passes the item's EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME value to the
 * user and records the item on the user. The other two handlers set the string back to "0".
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Outgoing.Rooms.Engine;
using Quantum.Pathfinding;
using Quantum.Runtime;
using IFurniInteractor = FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ.MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using PathHelper = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC;

namespace Quantum.Core
{
    public class InteractorVendor : IFurniInteractor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(GameClient session, Item item)
        {
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(GameClient session, Item item)
        {
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";

            // Zero or below means no user id is stored, so there is nobody to look up and only the
            // reset above applies.
            if (item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL <= 0)
            {
                return;
            }

            Room room = item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
            // A missing room, or a stored id that matches no user in it, gives null and the call
            // below is skipped.
            RoomUser user = room != null ? room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL) : null;
            if (user != null)
            {
                user.IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(GameClient session, Item item, int request, bool hasRights)
        {
            // "1" is the value set after a successful use at the end of this method, so the item
            // stays blocked until another handler writes "0".
            if (item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "1")
            {
                return;
            }

            // The handler goes on only when the HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() collection
            // has entries and no user id is stored on the item.
            if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().EDFALJGCINJCIHEGMGJILMFDADJDFBJMIILM.Count <= 0 || item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL != 0)
            {
                return;
            }

            if (session == null)
            {
                return;
            }

            Room room = item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
            RoomUser user = room != null ? room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()) : null;
            if (user == null)
            {
                return;
            }

            // Each affected tile is mapped through PathHelper with the item's
            // PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI and compared with the user's
            // AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN() point. The first match acts and returns, so
            // at most one tile counts.
            foreach (ThreeDCoord tile in item.GetAffectedTiles())
            {
                Point square = PathHelper.NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(tile.X, tile.Y, item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI);
                if (!square.Equals(user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()))
                {
                    continue;
                }

                user.FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN();
                // The rotation is computed from the user's NFJ... and JAE... values together with
                // this tile's X and Y.
                user.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(Rotation.Calculate(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, tile.X, tile.Y), false, true);

                // Storing the id makes the GJBIKK... check above reject later triggers, and gives
                // LHHEMC... the user to look up.
                item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();
                item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().SendMessage(new UserVendingComposer(user.BJHACJJHLJPDOPABBLCOHNFBCBLKEAAKICFC(), 999999999), false);

                item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(3, true);
                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
                item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                return;
            }

            // No tile matched, so the user is given the item's EHDLFOJ... value and keeps a
            // reference to the item in DAHACCAJBFMPGIOBIJOOOPNFBCGMAIBOHKPA.
            user.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(item.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME());
            user.DAHACCAJBFMPGIOBIJOOOPNFBCGMAIBOHKPA = item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(Item item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InteractorVendor()
        {
            RuntimeGuard.Initialize();
        }
    }
}
