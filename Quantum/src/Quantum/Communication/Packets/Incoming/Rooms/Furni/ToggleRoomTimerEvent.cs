/*
 * Flips a room timer between enabled and disabled. It runs the same session, room, timer and item
 * checks as the save handler, then calls Disable or Enable depending on Enabled and stores the
 * timer's GetExtraData on its item. It reads nothing from the packet and, unlike the save and get
 * handlers, sends no reply.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using InteractionType = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;

namespace Quantum.Communication.Packets.Incoming.Rooms.Furni
{
    class ToggleRoomTimerEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
                return;

            Room room;
            if (!QuantumEnvironment.GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
                return;

            if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, true, false))
                return;

            if (room.Timer == null)
                return;

            // The item must still exist and have the RoomTimer type; otherwise the timer is left
            // unchanged.
            Item item = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(room.Timer.ItemId);
            if (item == null)
                return;

            if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != InteractionType.RoomTimer)
                return;

            if (room.Timer.Enabled)
                room.Timer.Disable();
            else
                room.Timer.Enable();

            // Assigning the field from the toggled timer keeps the item matching the new state
            // before GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP runs on it.
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = room.Timer.GetExtraData();
            item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();
        }
    }
}
