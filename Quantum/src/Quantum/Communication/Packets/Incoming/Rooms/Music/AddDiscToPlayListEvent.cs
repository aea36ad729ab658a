/*
 * Passes an item to the AddSong of the session's current room. The item is looked up by the
 * packet's first integer. The handler returns without any reply if there is no room, if the room's
 * check on the session fails, or if no item matches the integer.
 */
using Quantum.Communication.Packets;

namespace Quantum.Communication.Packets.Incoming.Rooms.Music
{
    class AddDiscToPlayListEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            var @int = packet.PopInt();
            packet.PopInt();
            var room = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                return;
            }

            // The room's check runs before the item lookup, so a session that fails it never
            // touches the lookup.
            if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session))
            {
                return;
            }

            var item = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(@int);
            if (item == null)
            {
                return;
            }

            room.IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE().AddSong(item, session);
        }
    }
}
