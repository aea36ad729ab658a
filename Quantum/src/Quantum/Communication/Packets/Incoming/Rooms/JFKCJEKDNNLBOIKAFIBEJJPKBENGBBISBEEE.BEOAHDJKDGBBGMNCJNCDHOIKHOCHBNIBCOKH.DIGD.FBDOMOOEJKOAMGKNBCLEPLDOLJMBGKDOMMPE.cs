/*
 * Two room packet handlers. UnmuteUserEvent reads a target user id and checks the caller's rights.
 * It then writes a zero `time_muted` for that user to the `users` table, mirrors the zero on the
 * target's session object and messages both clients. GiveHandItemToPetEvent checks that the caller
 * is in a room and stands near the chosen pet. If the caller owns the pet and it is not exhausted,
 * the pet takes the item, says a random line and gains experience. Otherwise the pet says a random
 * refusal line.
 */
using System;
using System.Runtime.CompilerServices;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Quantum.HabboHotel.Rooms;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using Quantum.Utilities;

namespace Quantum.Communication.Packets.Incoming.Rooms
{
    internal class UnmuteUserEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            // The first int is the target user id, used both for the room lookup and in the SQL
            // update.
            int userId = Packet.PopInt();
            // A second int is read off the packet but its value is never used.
            Packet.PopInt();

            Room room = Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
                return;

            // The caller may go on if the room's check accepts this session or the caller holds
            // the "ambassador" right.
            if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(Session) && !Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("ambassador"))
                return;

            // The target must be a user in this same room; a user elsewhere makes the handler stop
            // without touching the database.
            RoomUser target = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JEPIINEKOELEHONPLFGEKFKGAJGLDKKHCCEK(userId));
            if (target == null)
                return;

            // Targets holding "mod_tool" are skipped silently, so neither side gets a message.
            if (target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("mod_tool"))
                return;

            // The adapter is released in the finally block, so it is freed even when RunQuery
            // throws.
            IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor();
            try
            {
                ((IRegularQueryAdapter)dbClient).RunQuery("UPDATE `users` SET `time_muted` = '0' WHERE `id` = '" + userId + "' LIMIT 1");
            }
            finally
            {
                if (dbClient != null)
                    ((IDisposable)dbClient).Dispose();
            }

            // Passes 0 on the target's session object as well, matching the zero just written to
            // the database.
            target.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().AGBNCPKDACGMMFGOMFFCMLPGKOKBDJNJNCED(0);

            // The caller gets a confirmation and the target a notice, both sent with the argument
            // 1.
            Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Acción realizada correctamente", 1);
            target.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Un embajador te ha desmuteado", 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnmuteUserEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }

    internal partial class GiveHandItemToPetEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            if (Session == null)
                return;

            if (Session.GetHabbo() == null)
                return;

            // Returns early when this check on the session object fails, before any room lookup.
            if (!Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
                return;

            Room room = null;
            // The room is found by an id taken from the session; if the manager has no such room,
            // nothing happens.
            if (!QuantumEnvironment.GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
                return;

            RoomUser user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (user == null)
                return;

            RoomUser pet = null;
            // The pet id comes from the packet and must name a pet in this room.
            if (!room.GetRoomUserManager().TryGetPet(Packet.PopInt(), out pet))
                return;

            // Both axes must differ by less than 3 tiles. With the user at (4,4) and the pet at
            // (6,7), dx is 2 but dy is 3, so the pair is out of range and only "mod_tool" holders
            // go on.
            if (!(Math.Abs(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK - pet.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK) < 3 && Math.Abs(user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ - pet.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) < 3))
            {
                if (!Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("mod_tool"))
                    return;
            }

            // Both fields must be positive; zero or a negative value ends the handler with no pet
            // speech.
            if (user.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI <= 0)
                return;

            if (user.INOPKGBIEMFKKAMIJNLGPGMGOLMBPNLEPJFN <= 0)
                return;

            // Only the pet's owner, with the pet not exhausted, gets the accepting branch.
            if (pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG == user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() && !pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.IsExhausted())
            {
                user.CKCNIPAJLFHKOOIILMPJINBPMNCJDICDMLFG(0);

                string[] speech = QuantumEnvironment.GetGame().GetChatManager().LNMAAFNBJOJOGGJOKAAOMACFNFLFGNDCIMNF().GHONMMDAKILNFMPDLBBCGLPHPNHKEFKNCBDG("pet.givehanditem");
                // The line is picked by index from 0 to Length - 1 of the configured speech array.
                string sentence = speech[QuantumEnvironment.GetRandomNumber(0, speech.Length - 1)];
                pet.JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(sentence, false, 0);

                pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.AddExperience(5);
                pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.COGOACGMMECPBNHJIDAFCDJLJIIGPDJAMFDD(true, 7);
                // Returns here so the refusal lines below are not spoken as well.
                return;
            }

            // Reached when the caller is not the owner or the pet is exhausted.
            string[] refusals = QuantumEnvironment.GetGame().GetChatManager().LNMAAFNBJOJOGGJOKAAOMACFNFLFGNDCIMNF().GHONMMDAKILNFMPDLBBCGLPHPNHKEFKNCBDG("pet.refusehanditem");
            string refusal = refusals[QuantumEnvironment.GetRandomNumber(0, refusals.Length - 1)];
            pet.JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(refusal, false, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GiveHandItemToPetEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            RegisterInstance(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state, so it needs
        /// nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterInstance(object instance)
        {
        }
    }
}
