/*
 * Turns a socket message into a click on whatever stands at the sender's spot in their room, and
 * fires a room trigger for wired click items. It resolves the user, their room and their room
 * entry in turn. It returns quietly if any of these is null or if the user check fails. It then
 * picks a position and checks it against the game map. Finally it sorts the items on that tile and
 * acts on the first one in that order.
 */
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF
{
    internal class AEEIHNEIFOKAAPABIOLGLEBMOFHFHCLPNFFH : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, string message, Fleck.IWebSocketConnection socket)
        {
            var user = client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            if (user == null) return;

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = user.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null) return;
            if (!user.AIPMCFEFDCFCNPGJGOAHMKMHPMBMFICGANNO()) return;

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI item = room.GetRoomUserManager()
                .LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (item == null) return;

            Point position = item.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME();
            // The second position replaces the first only when the item field is set and the room
            // flag also holds; otherwise the first position is kept.
            if (item.OGHBILKHHANCHGJODLBJAIDINLOJKKAHCAJB != null && room.EOMGBKLCMBOFJBCDBNOPKACEHLFJAELCIOKA())
            {
                position = item.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
            }

            // Positions that fail the map check end the handler before any item is touched.
            if (!room.GetGameMap().JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(position.X, position.Y, false)) return;

            // Items on the tile are sorted by descending value, so the loop starts with the item
            // whose value is largest.
            var stack = room.GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(position.X, position.Y)
                .OrderByDescending(stacked => stacked.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF());

            foreach (var stacked in stack)
            {
                // The item's interaction runs before the type check, so even an item that ends the
                // loop receives it once.
                stacked.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB()
                    .PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(client, stacked, 0, room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(client, false, true));

                var interaction = stacked.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
                // Every path out of the loop body either breaks or returns, so only the first item
                // in the sorted order is ever handled.
                if (interaction != FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.WiredClickFurni
                    && interaction != FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.WiredClickTile)
                {
                    break;
                }

                // The trigger receives the user and the clicked item, in that order.
                room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(
                    NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.UserClicksFurni,
                    new object[] { client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), stacked });
                return;
            }
        }
    }
}
