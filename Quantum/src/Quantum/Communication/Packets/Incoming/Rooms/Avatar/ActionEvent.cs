/*
 * Handles an incoming avatar-action packet. A chain of early returns drops the request unless the
 * session passes its checks and has a room user that is free to act. The action is then recorded
 * on that user, broadcast to the room, and passed to the quest and trigger calls. Last, it counts
 * recent uses of the same action in the room and fires a group-action trigger when at least two
 * are found.
 */
using System;
using Quantum.Communication.Packets.Incoming;
using Quantum.Core;
using Quantum.HabboHotel.Rooms;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using QuestType = EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB;
using ActionComposer = PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.KKEDFMHGOOKAAKGHOHGFFOOLLIAACNDLFPNP;
using SleepComposer = PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.FLCINODBLGBHNILINOODLCFMBGPDMIPNPOLO;

namespace Quantum.Communication.Packets.Incoming.Rooms.Avatar
{
    /// <summary>
    /// Handles an avatar action (wave, idle, ...) performed by a client in a room.
    /// </summary>
    public class ActionEvent : IPacketEvent
    {
        /// <summary>
        /// Plays the requested action for the client's room user and notifies the room.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            int Id = 0;

            Room Room;
            RoomUser User;

            if (!Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
            {
                return;
            }

            Id = Packet.PopInt();

            // Only ids 0 through 10 get past this check, so the AvatarAction casts below only see
            // values in that range; for example, 11 or -1 returns before any room lookup.
            if (Id > 10 || Id < 0)
            {
                return;
            }

            if (!QuantumEnvironment.GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out Room))
            {
                return;
            }

            User = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());

            if (User == null)
            {
                return;
            }

            if (User.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() || (int)User.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != 0)
            {
                return;
            }

            if (User.OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG)
            {
                return;
            }

            // A positive value is reset to 0 before the action plays, while zero or negative
            // values are left as they are.
            if (User.ELAILNGMMNIDKCKFEALKPGMCLNDGJAIENHLO > 0)
            {
                User.ELAILNGMMNIDKCKFEALKPGMCLNDGJAIENHLO = 0;
            }

            // TrackedAction quest progress is sent only when HasListeners reports type 3 listeners
            // for the user, which is the same type later passed to TriggerEvent.
            if (Room.GetRoomUserManager().HasListeners(User, 3))
            {
                QuantumEnvironment.GetGame().GetQuestManager().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(Session, QuestType.TrackedAction, Id, "");
            }

            User.DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();

            User.RegisterAction((AvatarAction)Id);

            Room.SendMessage(new ActionComposer(User.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, Id), false);

            if (Id == 1)
            {
                QuantumEnvironment.GetGame().GetQuestManager().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(Session, QuestType.SocialWave, 0, "");
            }
            else if (Id == 5)
            {
                // The sleep start time and LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP are both set
                // before SleepComposer is broadcast, so the user state is already updated when the
                // message goes out.
                User.SleepStartedAt = DateTime.Now;

                User.LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP = true;

                Room.SendMessage(new SleepComposer(User, true), false);
            }

            // This AvatarAction trigger fires for every accepted id, including 1 and 5 after their
            // extra handling.
            Room.GetRoomUserManager().TriggerEvent(User, 3, QuestType.AvatarAction, Id, "");

            // CountRecentActions receives the same action id together with 5000; its result
            // decides whether the group trigger below runs.
            int Count = Room.GetRoomUserManager().CountRecentActions((AvatarAction)Id, 5000);

            // With a count below 2 the handler ends here; for example, a count of 3 goes on to
            // fire trigger type 14 with 3 as the value and the action id as text.
            if (Count < 2)
            {
                return;
            }

            Room.GetRoomUserManager().TriggerEvent(User, 14, QuestType.GroupAction, Count, Id.ToString());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ActionEvent() : base()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }
}
