using System;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The group handlers (3121-3131) through real packets on the game's TCP listener: a group of
    /// the owner's room with the owner (admin), a member and a user asking to join.
    /// </summary>
    public class GroupsTests
    {
        private const int Port = 30310;

        /// <summary>
        /// Makes the owner, the member and the asker, the owner's room and its group (badge
        /// b01013s02034), before the game reads the groups; logs in the owner and the member and
        /// runs the check with their clients and the ids.
        /// </summary>
        private static void WithGroup(string prefix, Action<GameTestClient, GameTestClient, int, int, int, int> check)
        {
            TestDatabase();
            int ownerId, memberId, askerId, groupId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                ownerId = NewUser(db, prefix + "_owner");
                memberId = NewUser(db, prefix + "_member");
                askerId = NewUser(db, prefix + "_asker");
                int roomId = OwnRoom(db, ownerId, prefix);
                db.RunQuery("INSERT INTO `groups` (`name`, `description`, `badge`, `owner_id`, `room_id`) VALUES ('" + prefix + " group', 'about', 'b01013s02034', " + ownerId + ", " + roomId + ")");
                groupId = Scalar(db, "SELECT MAX(`id`) FROM `groups` WHERE `owner_id` = " + ownerId);
                db.RunQuery("INSERT INTO `group_memberships` (`group_id`, `user_id`, `rank`) VALUES (" + groupId + ", " + ownerId + ", 1), (" + groupId + ", " + memberId + ", 0)");
                db.RunQuery("INSERT INTO `group_requests` (`group_id`, `user_id`) VALUES (" + groupId + ", " + askerId + "), (" + groupId + ", 2147483000)");
            }
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (GameTestClient owner = LogIn(prefix + "_owner", ownerId))
                using (GameTestClient member = LogIn(prefix + "_member", memberId))
                    check(owner, member, ownerId, memberId, askerId, groupId);
            }
            finally
            {
                connections.Destroy();
            }
        }

        private static GameTestClient LogIn(string name, int userId)
        {
            var client = new GameTestClient(Port);
            client.Send(3021, false, "PRODUCTION-201611291003-338511768");
            client.Send(4001, name);
            WaitForLogin(userId);
            return client;
        }

        private static int Rank(int groupId, int userId)
        {
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                return Scalar(db, "SELECT COALESCE(MAX(`rank`), -1) FROM `group_memberships` WHERE `group_id` = " + groupId + " AND `user_id` = " + userId);
        }

        [Fact]
        public void TheMembersListPagesTheMembersWithTheirPlaces()
        {
            WithGroup("grlist", (owner, member, ownerId, memberId, askerId, groupId) =>
            {
                owner.Send(3122, groupId, 0, "", 0);
                GameTestClient.Packet list = ReceiveUntil(owner, 1012);
                Assert.Equal(groupId, list.ReadInt());
                Assert.Equal("grlist group", list.ReadString());
                list.ReadInt();
                Assert.Equal("b01013s02034", list.ReadString());
                Assert.Equal(2, list.ReadInt());
                Assert.Equal(2, list.ReadInt());
                int first = list.ReadInt(), firstId = list.ReadInt();
                Assert.Equal(firstId == ownerId ? 0 : 2, first);
            });
        }

        [Fact]
        public void TheInformationTellsAMemberItIsOneButNoAdmin()
        {
            WithGroup("grinfo", (owner, member, ownerId, memberId, askerId, groupId) =>
            {
                member.Send(3124, groupId, true);
                GameTestClient.Packet info = ReceiveUntil(member, 2320);
                Assert.Equal(groupId, info.ReadInt());
                info.ReadInt();
                Assert.Equal("grinfo group", info.ReadString());
                Assert.Equal("about", info.ReadString());
                info.ReadString();
                info.ReadInt();
                Assert.Equal("grinfo room", info.ReadString());
                Assert.Equal(ownerId, info.ReadInt());
                Assert.Equal("grinfo_owner", info.ReadString());
                Assert.True(info.ReadBoolean());
                Assert.False(info.ReadBoolean());
            });
        }

        [Fact]
        public void TheManagementSplitsTheBadgeForTheOwnerAndIgnoresAMember()
        {
            WithGroup("grmanage", (owner, member, ownerId, memberId, askerId, groupId) =>
            {
                member.Send(3128, groupId);
                member.Send(3124, groupId, false);
                Assert.Equal(2320, ReceiveUntilEither(member, 2321, 2320).Header);

                owner.Send(3128, groupId);
                GameTestClient.Packet details = ReceiveUntil(owner, 2321);
                Assert.Equal(groupId, details.ReadInt());
                Assert.Equal("grmanage group", details.ReadString());
                Assert.Equal("about", details.ReadString());
                details.ReadInt();
                details.ReadInt();
                details.ReadInt();
                Assert.Equal(2, details.ReadInt());
                Assert.Equal(new[] { 1, 1, 3, 2, 3, 4 }, new[] { details.ReadInt(), details.ReadInt(), details.ReadInt(), details.ReadInt(), details.ReadInt(), details.ReadInt() });
            });
        }

        [Fact]
        public void AnAcceptedRequestMakesAMemberAndAnUnknownUserIsRefused()
        {
            WithGroup("graccept", (owner, member, ownerId, memberId, askerId, groupId) =>
            {
                owner.Send(3129, groupId, 2147483000);
                Assert.Equal("Ese usuario no existe.", ReceiveUntil(owner, 2101).ReadString());

                owner.Send(3129, groupId, askerId);
                GameTestClient.Packet updated = ReceiveUntil(owner, 2326);
                Assert.Equal(groupId, updated.ReadInt());
                Assert.Equal(askerId, updated.ReadInt());
                Assert.Equal("graccept_asker", updated.ReadString());
                updated.ReadString();
                Assert.Equal(4, updated.ReadInt());
                Assert.Equal(0, Rank(groupId, askerId));
            });
        }

        [Fact]
        public void ADeclinedRequestGoes()
        {
            WithGroup("grdecline", (owner, member, ownerId, memberId, askerId, groupId) =>
            {
                owner.Send(3125, groupId, askerId);
                GameTestClient.Packet declined = ReceiveUntil(owner, 2325);
                Assert.Equal(groupId, declined.ReadInt());
                Assert.Equal(askerId, declined.ReadInt());
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    Assert.Equal(0, Scalar(db, "SELECT COUNT(*) FROM `group_requests` WHERE `group_id` = " + groupId + " AND `user_id` = " + askerId));
                Assert.Equal(-1, Rank(groupId, askerId));
            });
        }

        [Fact]
        public void TheOwnerGivesAndTakesAMembersAdminRights()
        {
            WithGroup("gradmin", (owner, member, ownerId, memberId, askerId, groupId) =>
            {
                owner.Send(3130, groupId, memberId);
                GameTestClient.Packet given = ReceiveUntil(owner, 2326);
                Assert.Equal(groupId, given.ReadInt());
                Assert.Equal(memberId, given.ReadInt());
                given.ReadString();
                given.ReadString();
                Assert.Equal(1, given.ReadInt());
                Assert.Equal(1, Rank(groupId, memberId));

                owner.Send(3131, groupId, memberId);
                GameTestClient.Packet taken = ReceiveUntil(owner, 2326);
                taken.ReadInt();
                taken.ReadInt();
                taken.ReadString();
                taken.ReadString();
                Assert.Equal(2, taken.ReadInt());
                Assert.Equal(0, Rank(groupId, memberId));
            });
        }

        [Fact]
        public void AMemberFavouritesTheGroupAndClearsIt()
        {
            WithGroup("grfav", (owner, member, ownerId, memberId, askerId, groupId) =>
            {
                member.Send(3123, groupId);
                Assert.Equal(memberId, ReceiveUntil(member, 2323).ReadInt());
                Assert.Equal(groupId, ReceiveUntil(member, 2328).ReadInt());

                member.Send(3126);
                Assert.Equal(memberId, ReceiveUntil(member, 2323).ReadInt());
            });
        }

        [Fact]
        public void AMemberLeavesAndIsToldItIsNoLongerOne()
        {
            WithGroup("grleave", (owner, member, ownerId, memberId, askerId, groupId) =>
            {
                member.Send(3127, groupId, memberId);
                GameTestClient.Packet info = ReceiveUntil(member, 2320);
                Assert.Equal(groupId, info.ReadInt());
                info.ReadInt();
                info.ReadString();
                info.ReadString();
                info.ReadString();
                info.ReadInt();
                info.ReadString();
                info.ReadInt();
                info.ReadString();
                Assert.False(info.ReadBoolean());
                Assert.Equal(-1, Rank(groupId, memberId));
            });
        }

        [Fact]
        public void AGroupIsBoughtForTheOwnersRoomOnceAndNotForAMissingRoom()
        {
            WithGroup("grbuy", (owner, member, ownerId, memberId, askerId, groupId) =>
            {
                int roomId;
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    roomId = OwnRoom(db, ownerId, "grbuy2");

                owner.Send(3132, "bought", "new", 2147483000, 1, 2, 3, 1, 1, 3);
                Assert.Equal("Sala inexistente o no está abierta, por favor abre la sala.", ReceiveUntil(owner, 2101).ReadString());

                owner.Send(3132, "bought", "new", roomId, 1, 2, 6, 1, 1, 3, 2, 3, 4);
                GameTestClient.Packet bought = ReceiveUntil(owner, 2322);
                Assert.Equal(roomId, bought.ReadInt());
                int boughtId = bought.ReadInt();
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    Assert.Equal(boughtId, Scalar(db, "SELECT `id` FROM `groups` WHERE `room_id` = " + roomId + " AND `name` = 'bought' AND `badge` = 'b01013s02034'"));
                    Assert.Equal(1, Rank(boughtId, ownerId));
                }

                owner.Send(3132, "again", "new", roomId, 1, 2, 3, 1, 1, 3);
                owner.Send(3124, boughtId, false);
                Assert.Equal(2320, ReceiveUntilEither(owner, 2322, 2320).Header);
            });
        }

        /// <summary>The first packet with either header.</summary>
        private static GameTestClient.Packet ReceiveUntilEither(GameTestClient client, short first, short second)
        {
            for (;;)
            {
                GameTestClient.Packet packet = client.Receive();
                if (packet.Header == first || packet.Header == second)
                    return packet;
            }
        }
    }
}
