using System.Drawing;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;
using Kind = NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP;

namespace Quantum.Tests
{
    /// <summary>
    /// The owner in its 4x4 room (door (0,0)): the walk-off trigger fires only for the furni it
    /// selects, leaving a room closes the visit just made, a two-state furni's cycle makes it usable
    /// again, and the height of a square off the grid is the fallback height.
    /// </summary>
    [Collection("RoomTests")]
    public class WalkOffAndVisitsTests
    {
        private const int Port = 31000;

        private static void WalkTo(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int x, int y)
        {
            user.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(x, y);
            WaitFor(() => user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == x && user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ == y && !user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK);
            Thread.Sleep(300);
        }

        [Fact]
        public void SteppingOffAFurniTheWalkOffTriggerDoesNotSelectRunsNothing()
        {
            int lamp = 0;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                Furniture(db, "wov_pad", "", 0, true);
                Furniture(db, "wov_switch", "36", 0);
                Furniture(db, "wov_walkoff", "185", (int)Kind.TriggerWalkOffFurni);
                Furniture(db, "wov_toggle", "183", 21);
            }
            InRoom(Port, "wov_walkoff", (db, roomId, ownerId) =>
            {
                int chosen = Item(db, roomId, ownerId, "wov_pad", 2, 0);
                Item(db, roomId, ownerId, "wov_pad", 2, 2);
                lamp = Item(db, roomId, ownerId, "wov_switch", 3, 3);
                WiredBox(db, Item(db, roomId, ownerId, "wov_walkoff", 0, 3), "", chosen);
                WiredBox(db, Item(db, roomId, ownerId, "wov_toggle", 0, 3, 1), "", lamp);
            }, (owner, ownerId, visitor, visitorId, room) =>
            {
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(ownerId);
                string Lamp() => room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(lamp).HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO;
                WalkTo(user, 2, 2);
                WalkTo(user, 3, 2);
                Assert.Equal("0", Lamp());
                WalkTo(user, 3, 0);
                WalkTo(user, 2, 0);
                WalkTo(user, 1, 0);
                WaitFor(() => Lamp() == "1");
                Assert.Equal("1", Lamp());
            });
        }

        [Fact]
        public void TheFurniChosenWhenTheOwnerSavesTheWalkOffTriggerFiresIt()
        {
            int pad = 0, lamp = 0, trigger = 0;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                Furniture(db, "wov_pad", "", 0, true);
                Furniture(db, "wov_switch", "36", 0);
                Furniture(db, "wov_walkoff", "185", (int)Kind.TriggerWalkOffFurni);
                Furniture(db, "wov_toggle", "183", 21);
            }
            InRoom(Port, "wov_saved", (db, roomId, ownerId) =>
            {
                pad = Item(db, roomId, ownerId, "wov_pad", 2, 0);
                lamp = Item(db, roomId, ownerId, "wov_switch", 3, 3);
                trigger = Item(db, roomId, ownerId, "wov_walkoff", 0, 3);
                WiredBox(db, trigger, "");
                WiredBox(db, Item(db, roomId, ownerId, "wov_toggle", 0, 3, 1), "", lamp);
            }, (owner, ownerId, visitor, visitorId, room) =>
            {
                owner.Send(3022, trigger, 0, "", 1, pad, 0);
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    WaitFor(() => Scalar(db, "SELECT COUNT(*) FROM `wired_items` WHERE `id` = " + trigger + " AND `items` = '" + pad + ";'") == 1);
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(ownerId);
                string Lamp() => room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(lamp).HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO;
                WalkTo(user, 2, 0);
                WalkTo(user, 3, 0);
                WaitFor(() => Lamp() == "1");
                Assert.Equal("1", Lamp());
            });
        }

        [Fact]
        public void LeavingARoomClosesTheVisitJustMadeNotAnOlderOne()
        {
            InRoom(Port, "wov_visit", (db, roomId, ownerId) =>
                db.RunQuery("INSERT INTO `user_roomvisits` (`user_id`, `room_id`, `entry_timestamp`, `exit_timestamp`) VALUES (" + ownerId + ", " + roomId + ", 1000, 2000)"),
                (owner, ownerId, visitor, visitorId, room) =>
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    string visits = "SELECT COUNT(*) FROM `user_roomvisits` WHERE `user_id` = " + ownerId + " AND `room_id` = " + room.RoomId;
                    WaitFor(() => Scalar(db, visits) == 2);
                    room.GetRoomUserManager().DOODHJEALMLHICOELBHDBLCNKEIJENLLNLFJ(QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ownerId), true);
                    WaitFor(() => Scalar(db, visits + " AND `entry_timestamp` > 1000 AND `exit_timestamp` > 0") == 1);
                    Assert.Equal(1, Scalar(db, visits + " AND `entry_timestamp` > 1000 AND `exit_timestamp` > 0"));
                    Assert.Equal(1, Scalar(db, visits + " AND `entry_timestamp` = 1000 AND `exit_timestamp` = 2000"));
                }
            });
        }

        [Fact]
        public void ATwoStateFurniUsedAndCycledCanBeUsedAgain()
        {
            int furni = 0;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
                Furniture(db, "wov_twostate", "79", 0);
            InRoom(Port, "wov_cycle", (db, roomId, ownerId) => furni = Item(db, roomId, ownerId, "wov_twostate", 1, 0),
                (owner, ownerId, visitor, visitorId, room) =>
            {
                var item = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(furni);
                item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
                item.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB().PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ownerId), item, 0, true);
                Assert.Equal("2", item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                item.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB().JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(item);
                Assert.Equal("1", item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
            });
        }

        [Fact]
        public void ASquareLeftOfTheGridHasTheFallbackHeight()
        {
            InRoom(Port, "wov_height", (owner, ownerId, visitor, visitorId, room) =>
                Assert.Equal(0.01, room.GetGameMap().CGAJLJGMBJJHMIMAANAHFHIOPHDKJHHAHIFN(new Point(-1, 0))));
        }
    }
}
