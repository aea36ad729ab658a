using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// A trade between the owner of a room and a visitor, over TCP with the real packet manager:
    /// opening (3101), offering an item (3102), accepting (3104), confirming (3105) and cancelling
    /// (3003), the trade's state (2301) and the opening's refusal (2300).
    /// </summary>
    public class TradeTests
    {
        private const int Port = 30300;

        /// <summary>
        /// Trading on, the trade chair, and the right that lets a client trade beside another of its
        /// address (both test clients are on 127.0.0.1) at rank 12 (no other test's users reach it).
        /// </summary>
        private static void Setup()
        {
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("REPLACE INTO `server_settings` (`variable`, `value`) VALUES ('trading_enabled', '1')");
                db.RunQuery("REPLACE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('fuse_dev', 12)");
                db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`) SELECT 'trade_chair', 'trade_chair' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM `furniture` WHERE `item_name` = 'trade_chair')");
            }
        }

        /// <summary>The owner's rank 12 with its rights read again, and a trade chair in its inventory (read by 3017); the item's id.</summary>
        private static int OwnerWithChair(IQueryAdapter db, GameTestClient owner, int ownerId)
        {
            var habbo = QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ownerId).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            habbo.PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI = 12;
            habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().Init(habbo);
            db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`) SELECT " + ownerId + ", 0, `id`, '' FROM `furniture` WHERE `item_name` = 'trade_chair'");
            int itemId = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `user_id` = " + ownerId);
            owner.Send(3017);
            ReceiveUntil(owner, 2407);
            return itemId;
        }

        [Fact]
        public void AnOfferedItemGoesToTheOtherUserOnceBothAcceptAndConfirm()
        {
            Setup();
            InRoom(Port, "trade", (owner, ownerId, visitor, visitorId, room) =>
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int itemId = OwnerWithChair(db, owner, ownerId);
                    owner.Send(3101, VirtualId(room, visitorId));
                    ReceiveUntil(visitor, 2301);
                    owner.Send(3102, itemId);
                    GameTestClient.Packet offered = ReceiveUntil(visitor, 2301);
                    Assert.False(offered.ReadBoolean());
                    Assert.False(offered.ReadBoolean());
                    Assert.Equal(ownerId, offered.ReadInt());
                    Assert.False(offered.ReadBoolean());
                    Assert.Equal(1, offered.ReadInt());
                    Assert.Equal(itemId, offered.ReadInt());

                    owner.Send(3104);
                    ReceiveUntil(visitor, 2301);
                    visitor.Send(3104);
                    GameTestClient.Packet accepted = ReceiveUntil(visitor, 2301);
                    Assert.False(accepted.ReadBoolean());
                    Assert.True(accepted.ReadBoolean());

                    owner.Send(3105);
                    ReceiveUntil(visitor, 2301);
                    visitor.Send(3105);
                    Assert.True(ReceiveUntil(visitor, 2301).ReadBoolean());
                    Assert.Equal(visitorId, Scalar(db, "SELECT `user_id` FROM `items` WHERE `id` = " + itemId));
                }
            });
        }

        [Fact]
        public void AVisitorMayNotOpenATradeAndCancelsTheOwnersWithItsItemsKept()
        {
            Setup();
            InRoom(Port, "tradeno", (owner, ownerId, visitor, visitorId, room) =>
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    // The room's trade setting is 0: only its owner opens trades in it.
                    visitor.Send(3101, VirtualId(room, ownerId));
                    GameTestClient.Packet refused = ReceiveUntil(visitor, 2300);
                    Assert.Equal(6, refused.ReadInt());

                    int itemId = OwnerWithChair(db, owner, ownerId);
                    owner.Send(3101, VirtualId(room, visitorId));
                    ReceiveUntil(visitor, 2301);
                    owner.Send(3102, itemId);
                    ReceiveUntil(visitor, 2301);
                    visitor.Send(3003);
                    Assert.True(ReceiveUntil(visitor, 2301).ReadBoolean());
                    // The closed state is sent before the room lets the trade go.
                    WaitFor(() => room.OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(visitorId) == null);
                    Assert.Null(room.OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(visitorId));
                    Assert.Equal(ownerId, Scalar(db, "SELECT `user_id` FROM `items` WHERE `id` = " + itemId));
                }
            });
        }
    }
}
