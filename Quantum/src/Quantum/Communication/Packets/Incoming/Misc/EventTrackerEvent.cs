/*
 * Handles a client tracking event and acts only on an InfoStand "click" whose action is
 * RWUAM_GROUP_WHISPER. Parse first reads three strings in order. It then checks that the sender is
 * in a room and present among its users. The sender must also have a non-zero whisper target id
 * that resolves to a user present in the same room. If every check passes, the session and both
 * room users are handed to the room, and any failed check or thrown exception ends the handler
 * silently.
 */
namespace Quantum.Communication.Packets.Incoming.Misc
{
    using Quantum.Core;
    using Quantum.Communication.Packets;
    using Quantum.Communication.Packets.Incoming;
    using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
    using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    using System.Runtime.CompilerServices;

    internal partial class EventTrackerEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EventTrackerEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            // The hook is empty, so this call has no effect on the new instance.
            InitializeHandler(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state, so it needs
        /// nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHandler(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (session.GetHabbo() == null)
            {
                return;
            }

            // The catch below swallows any exception from reading the packet or from the room
            // call, so a malformed packet never propagates out of Parse.
            try
            {
                // The strings are popped sequentially as category, type, action; all three are
                // read before any filtering, so events that don't match still consume them.
                string category = packet.PopString();
                string type = packet.PopString();
                string action = packet.PopString();

                if (category != "InfoStand")
                {
                    return;
                }

                if (type != "click" || action != "RWUAM_GROUP_WHISPER")
                {
                    return;
                }

                Room room = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
                if (room == null)
                {
                    return;
                }

                RoomUser user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                if (user == null)
                {
                    return;
                }

                // A stored target id of zero means no target, so no lookup is attempted.
                if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetWhisperTargetId() == 0)
                {
                    return;
                }

                Habbo target = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetWhisperTargetId());
                if (target == null)
                {
                    return;
                }

                // Being online is not enough: a target who is in a different room makes this
                // lookup null and stops the handler.
                RoomUser targetUser = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(target.GetId());
                if (targetUser == null)
                {
                    return;
                }

                room.OCDPKDIDCEPGMGAHIJMEPCLGGHFHNIDENJIJ(session, user, targetUser);
            }
            catch
            {
            }
        }
    }
}
