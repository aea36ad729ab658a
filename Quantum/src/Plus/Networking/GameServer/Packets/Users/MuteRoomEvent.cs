/*
 * Handles a client request that toggles whether the room is muted. Parse first requires a true
 * result from MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN on the object returned by the session's
 * FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO. It then takes that object's room and goes on only if the
 * room is non-null and its NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ check passes for the session. Next
 * it flips RoomMuted and sends a notice that matches the new state to each listed user that has a
 * client. Last, it broadcasts the new mute setting to the room.
 */
using Plus.Networking.GameServer.Outgoing;
using Quantum.Communication;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using System.Runtime.CompilerServices;

namespace Plus.Networking.GameServer.Packets.Users
{
    internal class MuteRoomEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MuteRoomEvent()
        {
            // The constructor runs this, so the guard is initialized before Parse can be called on
            // the instance.
            InitializeRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            // If the check fails, the request ends silently and nothing is sent back to the
            // client.
            if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
            {
                return;
            }

            Room room = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room != null && room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, true, false))
            {
                // This toggles instead of setting a value, so two requests in a row return the
                // room to where it started: false becomes true, then false again.
                room.RoomMuted = !room.RoomMuted;
                foreach (RoomUser user in room.GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
                {
                    // Null entries and users with no client are skipped, so the notice goes only
                    // where a client exists.
                    if (user == null || user.GetClient() == null)
                    {
                        continue;
                    }
                    // This reads the flag after it was flipped, so the notice describes the state
                    // just applied.
                    if (room.RoomMuted)
                    {
                        user.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡La sala ha sido muteada!", 34);
                    }
                    else
                    {
                        user.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡La sala ha sido desmuteada!", 34);
                    }
                }
                // This is sent once per toggle, after the loop, and carries the new flag value to
                // the whole room.
                room.SendMessage(new RoomMuteSettingsComposer(room.RoomMuted), false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabboOf(object session)
        {
            // The cast has no type check, so an argument that is not a GameClient throws
            // InvalidCastException.
            return ((GameClient)session).GetHabbo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClientOf(object user)
        {
            return ((RoomUser)user).GetClient();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }
}
