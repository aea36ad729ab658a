using System.Collections.Generic;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// Jobs that read what the program loads from its rows: an offer id of the catalog index (73)
    /// opens its offer (4222), a room's trade setting lets a visitor open a trade (3101), and an
    /// item's group answers the group item request (3121).
    /// </summary>
    public class RowsTests
    {
        private const int Port = 30600;

        [Fact]
        public void AnOfferIdOfTheCatalogIndexOpensItsOffer()
        {
            int userId;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `catalog_items` WHERE `offer_id` = 4601");
                db.RunQuery("DELETE FROM `catalog_pages` WHERE `page_link` = 'rows_page'");
                db.RunQuery("INSERT INTO `catalog_pages` (`caption`, `page_link`, `page_strings_1`, `page_strings_2`) VALUES ('Rows', 'rows_page', '', '')");
                db.RunQuery("INSERT INTO `catalog_items` (`page_id`, `item_id`, `offer_id`) SELECT MAX(`id`), 77, 4601 FROM `catalog_pages` WHERE `page_link` = 'rows_page'");
                userId = NewUser(db, "rows_shopper");
            }
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                // The index is sent to a client of another release than PRODUCTION-201611291003-338511768.
                using (var client = new GameTestClient(Port))
                {
                    client.Send(3021, false, "HI-HOW-ARE-YOU");
                    client.Send(4001, "rows_shopper");
                    WaitForLogin(userId);
                    client.Send(73);
                    var pages = new Dictionary<string, List<int>>();
                    ReadPage(ReceiveUntil(client, 38), pages);
                    List<int> offers = pages["rows_page"];
                    Assert.Equal(new[] { 4601 }, offers);

                    client.Send(4222, offers[0]);
                    GameTestClient.Packet offer = ReceiveUntil(client, 2660);
                    offer.ReadInt();
                    Assert.Equal(77, offer.ReadInt());
                    Assert.Equal(4601, offer.ReadInt());
                }
            }
            finally
            {
                connections.Destroy();
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    db.RunQuery("DELETE FROM `catalog_items` WHERE `offer_id` = 4601");
                    db.RunQuery("DELETE FROM `catalog_pages` WHERE `page_link` = 'rows_page'");
                }
            }
        }

        [Fact]
        public void AVisitorOpensATradeWhereTheRoomsRowLetsAnyoneTrade()
        {
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("REPLACE INTO `server_settings` (`variable`, `value`) VALUES ('trading_enabled', '1')");
                db.RunQuery("REPLACE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('fuse_dev', 12)");
            }
            // The visitor is of rank 12 (fuse_dev): both test clients share one address.
            InRoom(Port, "rows_trade", (db, roomId, ownerId) => db.RunQuery("UPDATE `rooms` SET `trade_settings` = 2 WHERE `id` = " + roomId), (owner, ownerId, visitor, visitorId, room) =>
            {
                visitor.Send(3101, VirtualId(room, ownerId));
                ReceiveUntil(owner, 2301);
                // The state is sent before the room keeps the trade; the visitor's accept (3104),
                // handled after the opening, answers once it is kept.
                visitor.Send(3104);
                ReceiveUntil(owner, 2301);
                Assert.NotNull(room.OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(visitorId));
            }, 12);
        }

        [Fact]
        public void TheGroupItemRequestAnswersAnItemWhoseRowGivesAGroup()
        {
            int groupId, itemId = 0;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `groups` WHERE `name` = 'rows group'");
                db.RunQuery("INSERT INTO `groups` (`name`, `description`, `badge`, `owner_id`, `room_id`) VALUES ('rows group', '', 'b01013s02034', 0, 0)");
                groupId = Scalar(db, "SELECT MAX(`id`) FROM `groups` WHERE `name` = 'rows group'");
                Furniture(db, "rows_flag", "", 0);
            }
            try
            {
                InRoom(Port, "rows_group", (db, roomId, ownerId) =>
                {
                    itemId = Item(db, roomId, 0, "rows_flag", 1, 1);
                    db.RunQuery("UPDATE `items` SET `group_id` = " + groupId + " WHERE `id` = " + itemId);
                }, (owner, ownerId, visitor, visitorId, room) =>
                {
                    owner.Send(3121, itemId, groupId);
                    GameTestClient.Packet answer = ReceiveUntil(owner, 2329);
                    Assert.Equal(groupId, answer.ReadInt());
                    Assert.Equal("rows group", answer.ReadString());
                    Assert.Equal(itemId, answer.ReadInt());
                    Assert.Equal(ownerId, answer.ReadInt());
                });
            }
            finally
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    db.RunQuery("DELETE FROM `items` WHERE `id` = " + itemId);
                    db.RunQuery("DELETE FROM `groups` WHERE `id` = " + groupId);
                }
            }
        }
    }
}
