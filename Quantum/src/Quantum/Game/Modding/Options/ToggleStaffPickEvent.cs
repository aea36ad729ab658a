/*
 * Moves a room into or out of the navigator category named by the "staffpickrooms_category"
 * setting. The handler reads a room id and then a boolean, but the boolean's value is ignored; the
 * direction depends only on the room's current category. An unknown room, a missing setting or an
 * unknown category ends the call silently. A user below the category's required rank is sent a
 * refusal text instead. After a change, the room manager is given the room, and a composer built
 * from it is sent to the room.
 */
using Quantum.Communication;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Core;
using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Game.Modding.Options
{
    internal class ToggleStaffPickEvent : IPacketEvent
    {
        public ToggleStaffPickEvent()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        public void Parse(GameClient src, ClientPacket dataRouter)
        {
            if (!QuantumEnvironment.GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(dataRouter.PopInt(), out Room room))
            {
                return;
            }

            dataRouter.PopBoolean();

            if (!QuantumEnvironment.GetSettingsManager().TryGetInt("staffpickrooms_category", out int allowedCategory))
                return;

            if (!QuantumEnvironment.GetGame().GetNavigator().TryGetCategory(allowedCategory, out NavigatorCategory category))
                return;

            if (category.GetRequiredRank() > src.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD())
            {
                src.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("No tienes permiso para hacer eso.");
                return;
            }

            // Example with the setting at 12: a room in category 12 moves to 36, and a room in 5
            // or 36 moves to 12.
            room.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO = room.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO == allowedCategory ? 36 : allowedCategory;

            QuantumEnvironment.GetGame().GetRoomManager().DNAFGHMNMBFMGMABEPHFFCKGKACHPPABFOFG(room);
            room.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.HAKHFONINKMOCEADLFDDCMLNMBLGJGECMOLF(room), false);
        }
    }
}
