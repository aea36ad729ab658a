/*
 * Handles a cancel request: after checking that the sender has a Habbo, a room reached through the
 * session and a user entry in that room, it releases at most one Teleport item tied to the
 * sender's id, then resets the sender's interaction tracker.
 */
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.HabboHotel.Rooms;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using InteractionType = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Quantum.HabboHotel.Users.Components;
using Quantum.Utilities;

namespace Quantum.Communication.Packets.Incoming.Rooms.Actions
{
    internal class CancelInteractionEvent : IPacketEvent
    {
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (session == null || session.GetHabbo() == null)
                return;
            // The int is popped and ignored.
            packet.PopInt();
            Room room = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
                return;
            if (room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()) == null)
                return;
            // Each branch ends the loop on its first match, so only one item changes.
            foreach (Item item in room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().HAKMELLNCNOLDCPJAPOKICJDPKJKELAINDII(InteractionType.Teleport))
            {
                // A match on GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL only zeroes that field, and the
                // other field and the extra data stay as they are.
                if (item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL == session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())
                {
                    item.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
                    break;
                }
                if (item.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO != session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())
                    continue;
                // Clearing this second field also resets the item's extra data through
                // ExtraDataHelper and calls GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true).
                item.MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = 0;
                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = ExtraDataHelper.Apply(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, ExtraDataHelper.ChangeType.Reset);
                item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
                break;
            }
            // Runs whether or not a teleport matched.
            InteractionTracker tracker = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetInteractionTracker();
            if (tracker == null)
                return;
            tracker.Reset();
        }
    }
}
