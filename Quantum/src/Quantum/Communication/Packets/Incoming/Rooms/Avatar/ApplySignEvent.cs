/*
 * Handles an incoming sign packet. Once the room and the room user are found, the user gets a
 * "sign" entry carrying the id as text, a flag set to true, and a SignTime of GetUnixTimestamp()
 * plus 5. Ids 1 to 10 also look up a SignTrigger item in the room and invoke it. Quest progress is
 * sent only when type 3 listeners exist, while the AvatarSign trigger fires for every id.
 */
using System;
using Quantum.Communication.Packets.Incoming;
using Quantum.Core;
using Quantum.HabboHotel.Rooms;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using QuestType = EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB;
using InteractionType = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;

namespace Quantum.Communication.Packets.Incoming.Rooms.Avatar
{
    /// <summary>
    /// Handles a client holding up a numbered sign in a room.
    /// </summary>
    internal class ApplySignEvent : IPacketEvent
    {
        /// <summary>
        /// Shows the requested sign above the client's room user and fires the related triggers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            var Id = 0;
            Room Room;
            RoomUser User;
            // Unlike the action handler, the id has no range check here, so any int reaches the
            // sign entry, the quest call and the AvatarSign trigger.
            Id = Packet.PopInt();

            if (!QuantumEnvironment.GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out Room))
            {
                return;
            }

            User = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());

            if (User == null)
            {
                return;
            }

            User.DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();

            User.CNIIBLABNCGAODECBKCIGKEDGCPMPNNHGJPI("sign", Convert.ToString(Id));

            User.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;

            User.SignTime = QuantumEnvironment.GetUnixTimestamp() + 5d;

            // Only ids 1 through 10 reach the item lookup; for example, 0 or 11 skips it and 7
            // enters it.
            if (Id > 0 && Id < 11)
            {
                // The null-conditional operator leaves h null when
                // PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO returns null, and the check that follows
                // then skips the call.
                var h = Room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO()?.PCPFICBPCGDACKGMDAGLIGKHDKMCNDLHOBME(InteractionType.SignTrigger);
                if (h != null)
                {
                    h.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB().PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(Session, h, Id, false);
                }
            }

            if (Room.GetRoomUserManager().HasListeners(User, 3))
            {
                QuantumEnvironment.GetGame().GetQuestManager().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(Session, QuestType.TrackedSign, Id, "");
            }

            // AvatarSign fires whether or not the quest call above ran, with the unchecked id as
            // its value.
            Room.GetRoomUserManager().TriggerEvent(User, 3, QuestType.AvatarSign, Id, "");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ApplySignEvent() : base()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }
}
