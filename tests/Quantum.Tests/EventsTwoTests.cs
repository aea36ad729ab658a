using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The plain events of EventsTwo through the running server (its listener on 30420): staff's
    /// room chat log (4141), room information (4142) and ticket chat log (4143), the cancel of an
    /// interaction (4144), an avatar's action (4145) and sign (4146), a client's logged message
    /// (4147), the bare request (4148), the jukebox songs' data (4149), a room user's unmute (4150)
    /// a hand item given to a pet (4151) and a room slot's text (4152).
    /// </summary>
    public class EventsTwoTests
    {
        private const int Port = 30420;

        [Fact]
        public void AWaveReachesTheRoomAsTheAvatarsAction()
        {
            InRoom(Port, "e2a", (owner, ownerId, visitor, visitorId, room) =>
            {
                // The wave (4145: 1) goes to the room as the action (2038: virtual id, 1).
                visitor.Send(4145, 1);
                GameTestClient.Packet action = ReceiveUntil(owner, 2038);
                Assert.Equal(VirtualId(room, visitorId), action.ReadInt());
                Assert.Equal(1, action.ReadInt());
            });
        }

        [Fact]
        public void ASignShowsAsTheAvatarsSignStatus()
        {
            InRoom(Port, "e2s", (owner, ownerId, visitor, visitorId, room) =>
            {
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(visitorId);
                visitor.Send(4146, 7);
                for (int i = 0; i < 50 && !user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("sign"); i++)
                    Thread.Sleep(100);
                Assert.Equal("7", user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH["sign"]);
            });
        }

        [Fact]
        public void TheCancelOfAnInteractionLetsTheAvatarGoFromTheItemThatHeldIt()
        {
            InRoom(Port, "e2c", (owner, ownerId, visitor, visitorId, room) =>
            {
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(visitorId);
                user.BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN = true;
                visitor.Send(4144, 0);
                for (int i = 0; i < 50 && user.BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN; i++)
                    Thread.Sleep(100);
                Assert.False(user.BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN);
            });
        }

        [Fact]
        public void AClientsMessageIsQueuedForTheStaffLogAndTheBareRequestIsAnswered()
        {
            InRoom(Port, "e2l", (owner, ownerId, visitor, visitorId, room) =>
            {
                string text = "e2 log " + Guid.NewGuid().ToString("N");
                owner.Send(4147, text);
                // The bare request (4148) is answered (2570) after the message is handled.
                owner.Send(4148);
                ReceiveUntil(owner, 2570);
                LogQueueManager queue = QuantumEnvironment.GetGame().GetChatManager().CPPKFJOKCNIMNHPELEIJONNHPAAJMLIJKPBF();
                var entries = (IList)typeof(LogQueueManager).GetField("_staffLogs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(queue);
                IGMPMBEBOIGHAJAIKNCPGJGHHGJMCOLJFJOK entry = null;
                lock (entries)
                    foreach (IGMPMBEBOIGHAJAIKNCPGJGHHGJMCOLJFJOK e in entries)
                        if (e.JNEBDGFEGPIDGGEOJOINFEDBGLPJKGFHMPFL() == text)
                            entry = e;
                Assert.NotNull(entry);
                Assert.Equal(ownerId, entry.HBCPADCHMAELIPAMKMKJMCFGOOGKEMCIPBEE());
                Assert.Equal(room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, entry.RoomId);
            });
        }

        [Fact]
        public void TheJukeboxSongsAskedForAreSentWithTheirLengthsAndUnknownOnesLeftOut()
        {
            int songId;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("INSERT INTO `jukebox_songs` (`length`) VALUES (187)");
                songId = Scalar(db, "SELECT MAX(`id`) FROM `jukebox_songs`");
            }
            InRoom(Port, "e2j", (owner, ownerId, visitor, visitorId, room) =>
            {
                // The song data request (4149: the count, then the ids) answers the songs found (2574).
                owner.Send(4149, 2, songId, songId + 1000000);
                GameTestClient.Packet songs = ReceiveUntil(owner, 2574);
                Assert.Equal(1, songs.ReadInt());
                Assert.Equal(187, songs.ReadInt());
            });
        }

        [Fact]
        public void TheOwnerUnmutesAVisitorWhileTheVisitorCannotUnmuteTheOwner()
        {
            InRoom(Port, "e2u", (owner, ownerId, visitor, visitorId, room) =>
            {
                PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI ownerUser = QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ownerId).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
                PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI visitorUser = QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(visitorId).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    db.RunQuery("UPDATE `users` SET `time_muted` = 60 WHERE `id` IN (" + ownerId + ", " + visitorId + ")");
                    ownerUser.AGBNCPKDACGMMFGOMFFCMLPGKOKBDJNJNCED(60);
                    visitorUser.AGBNCPKDACGMMFGOMFFCMLPGKOKBDJNJNCED(60);

                    // A visitor without rights unmutes no one (4150: the user id, an unread int).
                    visitor.Send(4150, ownerId, 0);
                    visitor.Send(4148);
                    ReceiveUntil(visitor, 2570);
                    Assert.Equal(60, ownerUser.MDIBFEGDKHKICLFAFNIIPHBNJOCNEDDCEOLF());

                    // The owner's unmute clears the visitor's mute, live and in the users row.
                    owner.Send(4150, visitorId, 0);
                    for (int i = 0; i < 50 && visitorUser.MDIBFEGDKHKICLFAFNIIPHBNJOCNEDDCEOLF() != 0; i++)
                        Thread.Sleep(100);
                    Assert.Equal(0, visitorUser.MDIBFEGDKHKICLFAFNIIPHBNJOCNEDDCEOLF());
                    Assert.Equal(0, Scalar(db, "SELECT `time_muted` FROM `users` WHERE `id` = " + visitorId));
                }
            });
        }

        [Fact]
        public void APetTakesItsOwnersHandItemAndRefusesAnothersItem()
        {
            InRoom(Port, "e2p", (db, roomId, ownerId) => SavedPet(db, roomId, 934201, ownerId, 1), (owner, ownerId, visitor, visitorId, room) =>
            {
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI pet = room.GetRoomUserManager().KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM[934201];
                IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP data = pet.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI;
                foreach (int userId in new[] { ownerId, visitorId })
                {
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId);
                    pet.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK = user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK;
                    pet.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ = user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ;
                    user.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI = 5;
                    user.INOPKGBIEMFKKAMIJNLGPGMGOLMBPNLEPJFN = 5;
                }

                // Another user's hand item (4151: the pet id) is refused: the pet gains nothing.
                visitor.Send(4151, 934201);
                visitor.Send(4148);
                ReceiveUntil(visitor, 2570);
                Assert.Equal(0, data.Experience);

                // Its owner's is taken: the pet gains 5 experience and the owner's hand is empty.
                owner.Send(4151, 934201);
                for (int i = 0; i < 50 && data.Experience == 0; i++)
                    Thread.Sleep(100);
                Assert.Equal(5, data.Experience);
                Assert.Equal(0, room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(ownerId).NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI);
            });
        }

        [Fact]
        public void TheOwnerSetsARoomSlotsTextForTheRoomWhileAVisitorCannot()
        {
            InRoom(Port, "e2t", (owner, ownerId, visitor, visitorId, room) =>
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    db.RunQuery("INSERT INTO `room_slots` (`room_id`, `slot_id`, `text`) VALUES (" + room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO + ", 1, 'old')");

                    // A visitor without rights changes nothing (4152: the slot, the text).
                    visitor.Send(4152, 1, "visitor text");
                    visitor.Send(4148);
                    ReceiveUntil(visitor, 2570);
                    Assert.Equal("old", room.GetSlotManager().GetSlot(1).Text);

                    // The owner's text is saved and sent to the room (2575: slot, text, room).
                    owner.Send(4152, 1, "owner text");
                    GameTestClient.Packet update = ReceiveUntil(visitor, 2575);
                    Assert.Equal(1, update.ReadInt());
                    Assert.Equal("owner text", update.ReadString());
                    Assert.Equal(room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, update.ReadInt());
                    db.SetQuery("SELECT `text` FROM `room_slots` WHERE `room_id` = " + room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    Assert.Equal("owner text", db.GetString());
                }
            });
        }

        [Fact]
        public void StaffReadARoomsChatLogAndInformationAndATicketsChatLogWhileOthersGetNoLog()
        {
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("REPLACE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('mod_tool', 5), ('mod_see_whispers', 5), ('mod_tickets', 5)");
            }
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int staffId = NewUser(db, "e2_staff", 5);
                    (GameTestClient owner, int ownerId) = LoggedIn(db, Port, "e2_owner");
                    int roomId = OwnRoom(db, ownerId, "e2m");
                    db.RunQuery("INSERT INTO `chatlogs` (`user_id`, `room_id`, `timestamp`, `message`) VALUES (" + ownerId + ", " + roomId + ", 1700000000, 'hello staff')");
                    db.RunQuery("INSERT INTO `moderation_tickets` (`sender_id`, `reported_id`, `message`, `room_id`, `chats`, `timestamp`) VALUES (" + ownerId + ", " + staffId + ", 'e2 ticket', " + roomId + ", '" + staffId + ": rude', 1700000100)");
                    int ticketId = Scalar(db, "SELECT MAX(`id`) FROM `moderation_tickets` WHERE `room_id` = " + roomId);
                    using (owner)
                    using (var staff = new GameTestClient(Port))
                    {
                        staff.Send(3021, false, "PRODUCTION-201611291003-338511768");
                        staff.Send(4001, "e2_staff");
                        WaitForLogin(staffId);
                        Enter(owner, roomId);

                        // The room's chat log (4141: an unread int, the room id): its id, name and lines.
                        staff.Send(4141, 0, roomId);
                        GameTestClient.Packet log = ReceiveUntil(staff, 2571);
                        Assert.Equal(roomId, log.ReadInt());
                        Assert.Equal("e2m room", log.ReadString());
                        Assert.Equal(1, log.ReadInt());
                        Assert.Equal(1700000000, log.ReadInt());
                        Assert.Equal(ownerId, log.ReadInt());
                        Assert.Equal("e2_owner", log.ReadString());
                        Assert.Equal("hello staff", log.ReadString());

                        // The room's information (4142): id, name, owner, users now, the owner present.
                        staff.Send(4142, roomId);
                        GameTestClient.Packet info = ReceiveUntil(staff, 2572);
                        Assert.Equal(roomId, info.ReadInt());
                        Assert.Equal("e2m room", info.ReadString());
                        Assert.Equal(ownerId, info.ReadInt());
                        Assert.Equal("e2_owner", info.ReadString());
                        info.ReadInt();
                        Assert.True(info.ReadBoolean());

                        // The ticket's chat log (4143): ticket, sender, reported, room, time, lines.
                        staff.Send(4143, ticketId);
                        GameTestClient.Packet ticket = ReceiveUntil(staff, 2573);
                        Assert.Equal(ticketId, ticket.ReadInt());
                        Assert.Equal(ownerId, ticket.ReadInt());
                        Assert.Equal(staffId, ticket.ReadInt());
                        Assert.Equal(roomId, ticket.ReadInt());
                        Assert.Equal("e2m room", ticket.ReadString());
                        Assert.Equal(1700000100, ticket.ReadInt());
                        Assert.Equal(1, ticket.ReadInt());
                        Assert.Equal(staffId + ": rude", ticket.ReadString());

                        // A user without mod_see_whispers gets no log: the bare request's answer
                        // (2570) comes first.
                        owner.Send(4141, 0, roomId);
                        owner.Send(4148);
                        for (;;)
                        {
                            short header = owner.Receive().Header;
                            Assert.NotEqual(2571, header);
                            if (header == 2570)
                                break;
                        }
                        if (QuantumEnvironment.GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room))
                            QuantumEnvironment.GetGame().GetRoomManager().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
