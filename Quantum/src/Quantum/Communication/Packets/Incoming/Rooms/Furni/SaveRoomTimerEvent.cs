/*
 * Applies timer settings sent by the client after the same session and room checks as the getter.
 * It needs an existing room.Timer whose item is still in the room with the RoomTimer type, and
 * unlike the getter it never creates a timer. It then reads the settings, enables and reconfigures
 * the timer, stores GetExtraData on the item and replies with the new state.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Outgoing.Rooms.Furni;
using Quantum.Communication;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using InteractionType = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;

namespace Quantum.Communication.Packets.Incoming.Rooms.Furni
{
    class SaveRoomTimerEvent : IPacketEvent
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

            // The timer can outlive its item, so the item is looked up again by ItemId and its
            // type checked before any change.
            Item item = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(room.Timer.ItemId);
            if (item == null)
                return;

            if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != InteractionType.RoomTimer)
                return;

            // These four reads must stay in this order to match the packet layout.
            int mode = packet.PopInt();
            int option = packet.PopInt();
            string text = packet.PopString();
            int length = packet.PopInt();
            // Option 0 or 1 gives no repeat, while any option of 2 or more, such as 3, sets
            // repeat.
            bool repeat = false;
            if (option >= 2)
                repeat = true;

            room.Timer.Enabled = true;
            room.Timer.Mode = mode;
            room.Timer.Configure(mode, text, length, repeat);

            // The item's field is assigned from the reconfigured timer before
            // GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP is called on the item.
            item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = room.Timer.GetExtraData();
            item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP();

            session.SendPacket(new RoomTimerComposer(room.Timer));
        }
    }
}
