/*
 * Validates a client request that names a room, a navigator category and a trade setting. The
 * handler reads the room id first, then the category id, then the trade setting. It stops silently
 * if the room lookup fails or if the room's NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ check with the
 * client fails. Values that are out of range are replaced with defaults.
 */
using Quantum.Communication;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Core;
using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Game.Modding.Options
{
    internal class ChangeRoomCategoryEvent : IPacketEvent
    {
        public ChangeRoomCategoryEvent()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        public void Parse(GameClient src, ClientPacket dataRouter)
        {
            if (!QuantumEnvironment.GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(dataRouter.PopInt(), out Room room))
            {
                return;
            }

            if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(src, true, false))
            {
                return;
            }

            int allowedCategory = dataRouter.PopInt();
            int tradeSettings = dataRouter.PopInt();

            // Only 0, 1 and 2 are kept; any other value, such as 5 or -1, becomes 0.
            if (tradeSettings < 0 || tradeSettings > 2)
                tradeSettings = 0;

            // The category becomes 36 if its id is unknown, its type is not 0, or its required
            // rank is above the user's GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD value; for example,
            // required rank 7 against a user value of 3 gives 36.
            if (!QuantumEnvironment.GetGame().GetNavigator().TryGetCategory(allowedCategory, out NavigatorCategory category))
            {
                allowedCategory = 36;
            }
            else if (category.GetCategoryType() != 0 || category.GetRequiredRank() > src.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD())
            {
                allowedCategory = 36;
            }
        }
    }
}
