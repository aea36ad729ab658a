/*
 * Handles two incoming client packets for a room session. ShoutEvent passes its packet straight to
 * the shared chat handler with a true flag. StartTypingEvent resolves the session's room and room
 * user, then sets a typing flag on either that user or a looked-up bot and broadcasts a typing
 * composer to the room.
 */
using Quantum.Communication;
using ChatHandler = OBPIBDKKCNCKGLJKPBNFCAIDCMCMBKIILKFG.EFLFFHJLDNDEABNABPJCJILHKMFJALKFCLIC;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using UserTypingComposer = NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.CMGOBLHAPFBEMPPFIMJOBAHBMDAHGPIGPFEN;

namespace Quantum.Habbon.Instancing
{
    public partial class ShoutEvent : IPacketEvent
    {
        public ShoutEvent()
        {
            Initialize(this);
        }

        /// <summary>
        /// Hands the packet to the shared chat handler
        /// </summary>
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            // The packet is passed on unread, so the chat handler reads every field itself.
            ChatHandler.CGJOIOMNJPGCFHDKOPECLDDDJLBCOLECGMMO(Session, Packet, true);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state, so it needs
        /// nothing from it.
        /// </summary>
        internal static void Initialize(object instance)
        {
        }
    }

    public class StartTypingEvent : IPacketEvent
    {
        /// <summary>
        /// Marks the user, or the bot the user controls, as typing and tells the room
        /// </summary>
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            // Each lookup below returns early on null, so a session with no habbo, room or room
            // user changes nothing and sends nothing.
            if (Session.GetHabbo() == null)
                return;

            Room Room = Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (Room == null)
                return;

            RoomUser User = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            if (User == null)
                return;

            // A value of -1 or lower takes the user's own path. Any other value, such as 5,
            // becomes the key for the bot lookup below.
            if (Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH() <= -1)
            {
                User.JACEHNDKLIJMADCMGOMNLPMLPLIGCBLEDLDH = true;
                Room.SendMessage(new UserTypingComposer(User.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, true), false);
                // Returning here keeps the bot branch from also running for the same packet.
                return;
            }

            RoomUser Bot = Room.GetRoomUserManager().AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH());
            // A missing bot, or one whose flag is false, leaves every flag unchanged and sends
            // nothing.
            if (Bot == null || !Bot.IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM)
                return;

            Bot.JACEHNDKLIJMADCMGOMNLPMLPLIGCBLEDLDH = true;
            // The composer is built from the bot's field, not the user's, so the room is told the
            // bot is typing.
            Room.SendMessage(new UserTypingComposer(Bot.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, true), false);
        }
    }
}
