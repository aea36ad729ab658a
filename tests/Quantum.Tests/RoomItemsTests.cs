using System;
using System.Threading;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The room item jobs over TCP: an item moved (3171), a rentable space's state (3172), renting
    /// it (3173) and ending the rental (3174); the state comes back as 2370.
    /// </summary>
    public class RoomItemsTests
    {
        private const int Port = 30330;
        private const short State = 2370;

        /// <summary>
        /// An owner and a visitor logged in, the owner's room with a 2×2 rentable space (kind 157)
        /// at (1, 1) and a chair at (3, 3), both entered; the check gets the two clients, the
        /// visitor's id, the space's and the chair's ids and the loaded room.
        /// </summary>
        private static void InRoomWithSpace(string prefix, Action<IQueryAdapter, GameTestClient, GameTestClient, int, int, int, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP> check)
        {
            TestDatabase();
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `furniture` WHERE `item_name` IN ('ri_space', 'ri_chair')");
                db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `width`, `length`, `interaction_type`) VALUES ('ri_space', 'ri_space', 2, 2, '157'), ('ri_chair', 'ri_chair', 1, 1, '')");
            }
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient owner, int ownerId) = LoggedIn(db, Port, prefix + "_owner");
                    (GameTestClient visitor, int visitorId) = LoggedIn(db, Port, prefix + "_visitor");
                    int roomId = OwnRoom(db, ownerId, prefix);
                    db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`) SELECT " + ownerId + ", " + roomId + ", `id`, '', 1, 1 FROM `furniture` WHERE `item_name` = 'ri_space'");
                    int spaceId = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `room_id` = " + roomId);
                    db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`) SELECT " + ownerId + ", " + roomId + ", `id`, '', 3, 3 FROM `furniture` WHERE `item_name` = 'ri_chair'");
                    int chairId = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `room_id` = " + roomId);
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    using (owner)
                    using (visitor)
                    {
                        Enter(owner, roomId);
                        Enter(visitor, roomId);
                        Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                        try
                        {
                            check(db, owner, visitor, visitorId, spaceId, chairId, room);
                        }
                        finally
                        {
                            rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                        }
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        /// <summary>The visitor given 100 credits rents the space (3173); the state it is sent back.</summary>
        private static GameTestClient.Packet Rent(GameTestClient visitor, int visitorId, int spaceId)
        {
            QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(visitorId).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KPKEFMGBBEPDLKMBIAPEFEELPFBLNEBPHJJE(100);
            visitor.Send(3173, spaceId);
            return ReceiveUntil(visitor, State);
        }

        private static int Cost(IQueryAdapter db) => Scalar(db, "SELECT `value` FROM `server_settings` WHERE `variable` = 'rentablespaces_costcredits'");

        /// <summary>Waits (5 s at most) until the item stands at (x, y).</summary>
        private static void WaitAt(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int x, int y)
        {
            for (int i = 0; i < 50 && (item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() != x || item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() != y); i++)
                Thread.Sleep(100);
            Assert.Equal(x, item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD());
            Assert.Equal(y, item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA());
        }

        [Fact]
        public void TheOwnerMovesAnItem()
        {
            InRoomWithSpace("ri_move", (db, owner, visitor, visitorId, spaceId, chairId, room) =>
            {
                owner.Send(3171, chairId, 0, 3, 2);
                WaitAt(room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(chairId), 0, 3);
            });
        }

        [Fact]
        public void AFreeSpaceShowsNoRenterAndItsPrice()
        {
            InRoomWithSpace("ri_state", (db, owner, visitor, visitorId, spaceId, chairId, room) =>
            {
                visitor.Send(3172, spaceId);
                GameTestClient.Packet state = ReceiveUntil(visitor, State);
                Assert.False(state.ReadBoolean());
                Assert.Equal("", state.ReadString());
                Assert.Equal(-1, state.ReadInt());
                Assert.Equal(0, state.ReadInt());
                Assert.Equal(Cost(db), state.ReadInt());
            });
        }

        [Fact]
        public void RentingASpaceChargesTheRenterAndShowsThem()
        {
            InRoomWithSpace("ri_rent", (db, owner, visitor, visitorId, spaceId, chairId, room) =>
            {
                GameTestClient.Packet state = Rent(visitor, visitorId, spaceId);
                Assert.True(state.ReadBoolean());
                Assert.Equal("ri_rent_visitor", state.ReadString());
                Assert.Equal(visitorId, state.ReadInt());
                Assert.True(state.ReadInt() > 0);
                Assert.Equal(100 - Cost(db), QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(visitorId).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().LFDDENLOEBIKMGAIPHDMIALGFHJLPGBDHOIO());
                Assert.Equal(visitorId, Scalar(db, "SELECT `user_id` FROM `room_rentable_spaces` WHERE `item_id` = " + spaceId));
            });
        }

        [Fact]
        public void ARentedSpaceIsNotRentedAgain()
        {
            InRoomWithSpace("ri_taken", (db, owner, visitor, visitorId, spaceId, chairId, room) =>
            {
                Rent(visitor, visitorId, spaceId);
                owner.Send(3173, spaceId);
                GameTestClient.Packet whisper = ReceiveUntil(owner, (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH);
                whisper.ReadInt();
                Assert.Equal("¡Este espacio ya está alquilado!", whisper.ReadString());
                Assert.Equal(1, Scalar(db, "SELECT COUNT(*) FROM `room_rentable_spaces` WHERE `item_id` = " + spaceId));
            });
        }

        [Fact]
        public void EndingTheRentalFreesTheSpace()
        {
            InRoomWithSpace("ri_end", (db, owner, visitor, visitorId, spaceId, chairId, room) =>
            {
                Rent(visitor, visitorId, spaceId);
                owner.Send(3174, spaceId);
                GameTestClient.Packet state = ReceiveUntil(owner, State);
                Assert.False(state.ReadBoolean());
                Assert.Equal(0, Scalar(db, "SELECT COUNT(*) FROM `room_rentable_spaces` WHERE `item_id` = " + spaceId));
            });
        }

        [Fact]
        public void TheRoomsCycleEndsARentalWhoseTimeIsUp()
        {
            InRoomWithSpace("ri_expire", (db, owner, visitor, visitorId, spaceId, chairId, room) =>
            {
                QuantumEnvironment.GetSettingsManager().BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG("rentablespaces_minutes", "0");
                Rent(visitor, visitorId, spaceId);
                // The cycle takes the rental from the space first and deletes its row after.
                for (int i = 0; i < 50 && (room.ICGIDKOKKGHBMPCBGGNFKJBNJGKLPOBAGAGP().GJMFJMNOEGIPDIPDLKLDBADODAPCKNEGMFGE(spaceId) != null || Scalar(db, "SELECT COUNT(*) FROM `room_rentable_spaces` WHERE `item_id` = " + spaceId) != 0); i++)
                    Thread.Sleep(100);
                Assert.Null(room.ICGIDKOKKGHBMPCBGGNFKJBNJGKLPOBAGAGP().GJMFJMNOEGIPDIPDLKLDBADODAPCKNEGMFGE(spaceId));
                Assert.Equal(0, Scalar(db, "SELECT COUNT(*) FROM `room_rentable_spaces` WHERE `item_id` = " + spaceId));
            });
        }

        [Fact]
        public void ARenterWithoutRightsMovesAnItemOnlyIntoTheirSpace()
        {
            InRoomWithSpace("ri_renter", (db, owner, visitor, visitorId, spaceId, chairId, room) =>
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF chair = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(chairId);
                Rent(visitor, visitorId, spaceId);
                // Out of the space the move is refused and the item sent back where it stands.
                visitor.Send(3171, chairId, 0, 3, 0);
                ReceiveUntil(visitor, (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF);
                Assert.Equal(3, chair.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD());
                // Into it the item goes, marked with the rental.
                visitor.Send(3171, chairId, 2, 2, 0);
                WaitAt(chair, 2, 2);
                Assert.Equal(Scalar(db, "SELECT `id` FROM `room_rentable_spaces` WHERE `item_id` = " + spaceId), chair.EBBJBCLHAEMGLJLENMPKDDIJFNMGGNMGANCM);
            });
        }
    }
}
