/*
 * Answers a client request for the room timer. After the session check, the room lookup and the
 * room's NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ check pass, it builds room.Timer on first demand
 * from a RoomTimer-type item. It then sends the timer's state back to this session alone, and any
 * failed check returns without a reply.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Outgoing.Rooms.Furni;
using Quantum.Game.Rooms.Timers;
using Quantum.Communication;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using InteractionType = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;

namespace Quantum.Communication.Packets.Incoming.Rooms.Furni
{
    class GetRoomTimerEvent : IPacketEvent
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
            {
                // ToList walks a snapshot of the items, so changes to the collection meanwhile
                // don't break the loop. With no break, if two timer items exist, the one
                // enumerated last becomes the timer.
                foreach (Item item in room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().JOOHPOBEIPNEBLJPKCNEMCGIIFPBEGJKHJOJ().ToList())
                {
                    if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != InteractionType.RoomTimer)
                        continue;

                    room.Timer = new RoomTimer(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                }
            }

            // If the room holds no RoomTimer item, Timer stays null and the client gets no packet.
            if (room.Timer == null)
                return;

            session.SendPacket(new RoomTimerComposer(room.Timer));
        }
    }
}
