using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The room options of P5 that came into the build, in real packets on the game port.
    /// </summary>
    public class RoomOptionsEventsTests
    {
        private const int Port = 30220;

        /// <summary>
        /// A logged-in owner who entered its new room, with the staff pick category (4020, of the
        /// required rank) configured and loaded, handed to the check; the room is unloaded after.
        /// </summary>
        private static void InStaffPickRoom(int requiredRank, System.Action<GameTestClient, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM> check)
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient owner, int ownerId) = LoggedIn(db, Port, "p5e_owner");
                    db.RunQuery("DELETE FROM `navigator_categories` WHERE `id` = 4020");
                    db.RunQuery("INSERT INTO `navigator_categories` (`id`, `category`, `category_identifier`, `public_name`, `required_rank`) VALUES (4020, 'p5e', 'p5e_staffpicks', 'p5e staff picks', " + requiredRank + ")");
                    QuantumEnvironment.GetSettingsManager()["staffpickrooms_category"] = "4020";
                    game.GetNavigator().HOAHNFIJNOECGCALIAJKOJJAKLCLJHOMPPHE();
                    int roomId = OwnRoom(db, ownerId, "p5e");
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    using (owner)
                    {
                        Enter(owner, roomId);
                        Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                        try
                        {
                            check(owner, room, rooms);
                        }
                        finally
                        {
                            rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                            db.RunQuery("DELETE FROM `navigator_categories` WHERE `id` = 4020");
                        }
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheStaffPickToggleMovesTheRoomIntoTheStaffPickCategoryAndBackAndTheRoomGetsItsData()
        {
            InStaffPickRoom(1, (owner, room, rooms) =>
            {
                // The toggle (4020) puts the room in the configured staff pick category, which
                // the rooms' kept data now shows, and sends the room its data (2521); a second
                // toggle puts it back in category 36.
                owner.Send(4020, room.RoomId, true);
                Assert.Equal(room.RoomId, ReceiveUntil(owner, 2521).ReadInt());
                Assert.Equal(4020, room.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);
                Assert.Equal(4020, rooms.JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(room.RoomId).MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);

                owner.Send(4020, room.RoomId, true);
                Assert.Equal(room.RoomId, ReceiveUntil(owner, 2521).ReadInt());
                Assert.Equal(36, room.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);
            });
        }

        [Fact]
        public void AUserBelowTheStaffPickCategorysRankIsToldSoAndTheRoomKeepsItsCategory()
        {
            InStaffPickRoom(2, (owner, room, rooms) =>
            {
                // A new user's rank (1) is below the category's (2): an alert (2101), no change.
                int category = room.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;
                owner.Send(4020, room.RoomId, true);
                Assert.Equal("No tienes permiso para hacer eso.", ReceiveUntil(owner, 2101).ReadString());
                Assert.Equal(category, room.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);
            });
        }
    }
}
