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
    /// The Quantum.Habbo layer's catalog requests (4221-4225), the game center's playable games
    /// (4226), the interactors (the dice, the ball game's click, the high score) and the temporary
    /// freeze wired effect in real packets on the game port, and the host status (4227) and help box
    /// (4228) web events on its WebSocket.
    /// </summary>
    public class CatalogEventsTests
    {
        private const int Port = 30440;

        /// <summary>Rows the game reads when made, then a user logged in on this class's port.</summary>
        private static void LoggedInWith(string name, Action<IQueryAdapter> rows, Action<IQueryAdapter, GameTestClient, int> body) =>
            TestEnvironment.LoggedInWith(Port, name, rows, body);

        /// <summary>A catalog page of the caption with one item (furniture 77) under the offer id; the page's id.</summary>
        private static int Page(IQueryAdapter db, string caption, int minRank, int minVip, int offerId)
        {
            db.RunQuery("DELETE FROM `catalog_items` WHERE `offer_id` = " + offerId);
            db.RunQuery("DELETE FROM `catalog_pages` WHERE `caption` = '" + caption + "'");
            db.RunQuery("INSERT INTO `catalog_pages` (`caption`, `page_layout`, `min_rank`, `min_vip`, `page_strings_1`, `page_strings_2`) VALUES ('"
                + caption + "', 'ce_layout', " + minRank + ", " + minVip + ", 'a|b', 'c')");
            int pageId = Scalar(db, "SELECT MAX(`id`) FROM `catalog_pages` WHERE `caption` = '" + caption + "'");
            db.RunQuery("INSERT INTO `catalog_items` (`page_id`, `item_id`, `offer_id`) VALUES (" + pageId + ", 77, " + offerId + ")");
            return pageId;
        }

        [Fact]
        public void APageIsSentWithItsLayoutStringsAndItemsButNotAboveTheUsersRank()
        {
            int open = 0, staff = 0;
            LoggedInWith("ce_pages", db =>
            {
                open = Page(db, "ce_open", 1, 0, 4401);
                staff = Page(db, "ce_staff", 5, 0, 4402);
            }, (db, client, userId) =>
            {
                // The staff page is refused (nothing sent), so the first page reply is the open one's.
                client.Send(4221, staff, 0, "NORMAL");
                client.Send(4221, open, 0, "NORMAL");
                GameTestClient.Packet page = ReceiveUntil(client, 2661);
                Assert.Equal(open, page.ReadInt());
                Assert.Equal("NORMAL", page.ReadString());
                Assert.Equal("ce_layout", page.ReadString());
                Assert.Equal(2, page.ReadInt());
                Assert.Equal("a", page.ReadString());
                Assert.Equal("b", page.ReadString());
                Assert.Equal(1, page.ReadInt());
                Assert.Equal("c", page.ReadString());
                Assert.Equal(1, page.ReadInt());
                Assert.Equal(Scalar(db, "SELECT `id` FROM `catalog_items` WHERE `offer_id` = 4401"), page.ReadInt());
                Assert.Equal(77, page.ReadInt());
                Assert.Equal(4401, page.ReadInt());
                // The client's release is not the one named AIR63 release.
                Assert.True(page.ReadBoolean());
            });
        }

        [Fact]
        public void AnOfferIsSentButNotFromAPageNeedingAMembershipTheUserLacks()
        {
            LoggedInWith("ce_offers", db =>
            {
                Page(db, "ce_offer", 1, 0, 4403);
                Page(db, "ce_club", 1, 1, 4404);
            }, (db, client, userId) =>
            {
                client.Send(4222, 4404);
                client.Send(4222, 4403);
                GameTestClient.Packet offer = ReceiveUntil(client, 2660);
                Assert.Equal(Scalar(db, "SELECT `id` FROM `catalog_items` WHERE `offer_id` = 4403"), offer.ReadInt());
                Assert.Equal(77, offer.ReadInt());
                Assert.Equal(4403, offer.ReadInt());
            });
        }

        [Fact]
        public void TheGiftWrappingMarketplaceAndRecyclerRequestsAreAnswered()
        {
            LoggedInWith("ce_config", db => { }, (db, client, userId) =>
            {
                client.Send(4223);
                Assert.Equal(0, ReceiveUntil(client, 2662).Remaining);
                client.Send(4224);
                Assert.Equal(0, ReceiveUntil(client, 2663).Remaining);
                client.Send(4225);
                Assert.Equal(0, ReceiveUntil(client, 2664).Remaining);
            });
        }

        [Fact]
        public void APlayableGameIsAnsweredWithItsPlaysStatusAndAchievementsButAnUnknownOneIsNot()
        {
            try
            {
                LoggedInWith("ce_games", db =>
                {
                    db.RunQuery("DELETE FROM `games_config` WHERE `id` = 4426");
                    db.RunQuery("INSERT INTO `games_config` (`id`, `name`) VALUES (4426, 'snowwar')");
                    db.RunQuery("DELETE FROM `achievements` WHERE `group_name` = 'ACH_CeGame'");
                    db.RunQuery("INSERT INTO `achievements` (`id`, `group_name`, `category`, `level`, `progress_needed`) VALUES (4426, 'ACH_CeGame', 'snowwar', 1, 5)");
                }, (db, client, userId) =>
                {
                    // An unknown game is dropped, so the first plays reply is the known game's.
                    client.Send(4226, 4427);
                    client.Send(4226, 4426);
                    GameTestClient.Packet plays = ReceiveUntil(client, 2666);
                    Assert.Equal(4426, plays.ReadInt());
                    Assert.Equal(0, plays.ReadInt());
                    Assert.Equal(4426, ReceiveUntil(client, 2667).ReadInt());
                    GameTestClient.Packet achievements = ReceiveUntil(client, 2668);
                    Assert.Equal(4426, achievements.ReadInt());
                    Assert.Equal(1, achievements.ReadInt());
                    Assert.Equal(4426, achievements.ReadInt());
                    Assert.Equal("ACH_CeGame", achievements.ReadString());
                    Assert.Equal(0, achievements.ReadInt());
                    Assert.Equal(0, achievements.ReadInt());
                });
            }
            finally
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    db.RunQuery("DELETE FROM `games_config` WHERE `id` = 4426");
                    db.RunQuery("DELETE FROM `achievements` WHERE `group_name` = 'ACH_CeGame'");
                }
            }
        }

        [Fact]
        public void TheHostStatusTellsWhetherThereIsAHostAndNamesOnlyAPublicOne()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = ListenWithWebSockets(Port, Port + 1);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int userId = NewUser(db, "ce_host");
                    using (var socket = new WebSocketTestClient(Port + 1))
                    {
                        socket.Send(4001, "ce_host");
                        WaitForLogin(userId);
                        socket.SendWebEvent(4227, "");
                        Assert.Equal("54|0,", socket.ReadTextStartingWith("54|"));
                        game.IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI().CurrentHost = new Quantum.HabboHotel.Users.UserProfile { IsPublic = true, Username = "ce_hoster", Look = "hd-180" };
                        socket.SendWebEvent(4227, "");
                        Assert.Equal("54|1,ce_hoster,hd-180", socket.ReadTextStartingWith("54|"));
                        game.IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI().CurrentHost.IsPublic = false;
                        socket.SendWebEvent(4227, "");
                        Assert.Equal("54|1,", socket.ReadTextStartingWith("54|"));
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheHelpBoxListsTheCommandsWithWhetherTheUserMayUseThemOnlyWhenItIsOn()
        {
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
                db.RunQuery("REPLACE INTO `permissions_commands` (`command`, `minimum_rank`) VALUES ('command_openpage', 5)");
            TestGame();
            ConnectionHandling connections = ListenWithWebSockets(Port, Port + 1);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int userId = NewUser(db, "ce_helper", 5);
                    using (var socket = new WebSocketTestClient(Port + 1))
                    {
                        socket.Send(4001, "ce_helper");
                        WaitForLogin(userId);
                        // Off: the help box sends nothing, so the host status's reply comes first.
                        QuantumEnvironment.GetSettingsManager()["helperbox_enabled"] = "0";
                        socket.SendWebEvent(4228, "");
                        socket.SendWebEvent(4227, "");
                        string text;
                        do
                            text = socket.ReadText();
                        while (!text.StartsWith("29|") && !text.StartsWith("54|"));
                        Assert.StartsWith("54|", text);

                        QuantumEnvironment.GetSettingsManager()["helperbox_enabled"] = "1";
                        socket.SendWebEvent(4228, "");
                        string[] records = socket.ReadTextStartingWith("29|").Substring(3).Split('\t');
                        int openPage = Array.IndexOf(records, "openpage");
                        Assert.Equal("0", records[openPage - 1]);
                        Assert.Equal("1", records[openPage + 2]);
                        Assert.Contains("openpage\t%usuario% %nombredepagina%", socket.ReadTextStartingWith("47|"));
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        /// <summary>
        /// A furniture of the interaction kind, one in a new room of the logged-in user at (1, 0)
        /// beside the door with the state given, the room entered; the body gets the item's id.
        /// </summary>
        private static void ItemBesideTheDoor(string name, string kind, string state, Action<IQueryAdapter, GameTestClient, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, int> body)
        {
            LoggedInWith(name, db =>
            {
                db.RunQuery("DELETE FROM `furniture` WHERE `item_name` = '" + name + "'");
                db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `interaction_type`) VALUES ('" + name + "', '" + name + "', '" + kind + "')");
            }, (db, client, userId) =>
            {
                int roomId = OwnRoom(db, userId, name);
                db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`) SELECT " + userId + ", " + roomId + ", `id`, '" + state + "', 1, 0 FROM `furniture` WHERE `item_name` = '" + name + "'");
                int itemId = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `room_id` = " + roomId);
                Enter(client, roomId);
                var rooms = ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)QuantumEnvironment.GetGame()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                try
                {
                    body(db, client, room, itemId);
                }
                finally
                {
                    rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                }
            });
        }

        private static string SavedState(IQueryAdapter db, int itemId, string before)
        {
            string state = before;
            for (int i = 0; i < 50 && state == before; i++)
            {
                Thread.Sleep(100);
                db.SetQuery("SELECT `extra_data` FROM `items` WHERE `id` = " + itemId);
                state = db.GetString();
            }
            return state;
        }

        [Fact]
        public void TheDiceCountsUpForItsOwnerButNotForAVisitor()
        {
            ItemBesideTheDoor("ce_dice", "Dice", "999", (db, client, room, itemId) =>
            {
                // A visitor (no rights) gets no response; the owner's use wraps 999 to 0 and saves it.
                (GameTestClient visitor, int visitorId) = LoggedIn(db, Port, "ce_dice_visitor");
                using (visitor)
                {
                    Enter(visitor, room.RoomId);
                    visitor.Send(4030, itemId, 0);
                    Assert.Equal("999", SavedState(db, itemId, "999"));
                }
                client.Send(4030, itemId, 0);
                Assert.Equal("0", SavedState(db, itemId, "999"));
            });
        }

        [Fact]
        public void AUseOfABallKicksItThroughTheRoomsBallGame()
        {
            ItemBesideTheDoor("ce_ball", "Football", "0", (db, client, room, itemId) =>
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ball = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId);
                int kicker = VirtualId(room, Scalar(db, "SELECT `id` FROM `users` WHERE `username` = 'ce_ball'"));
                Assert.NotEqual(kicker, ball.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA);
                client.Send(4030, itemId, 0);
                for (int i = 0; i < 50 && ball.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA != kicker; i++)
                    Thread.Sleep(100);
                Assert.Equal(kicker, ball.EGFFEOMCIGMNAKPEIOOAHINDLGKAIKGIMKIA);
            });
        }

        [Fact]
        public void TheTemporaryFreezeFreezesAPlayerEnteringTheRoomUnderItsEffect()
        {
            FrozenOnEntry("ce_freeze", user =>
            {
                Assert.True(user.OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG);
                Assert.False(user.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK);
                Assert.Equal(12, user.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC());
            });
        }

        [Fact]
        public void TheTemporaryFreezeLetsThePlayerWalkAgainWhenItEnds()
        {
            FrozenOnEntry("ce_thaw", user =>
            {
                for (int i = 0; i < 50 && user.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() == 12; i++)
                    Thread.Sleep(100);
                Assert.NotEqual(12, user.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC());
                Assert.False(user.OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG);
                Assert.True(user.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK);
            });
        }

        /// <summary>
        /// The user of the name enters its room with a room-entry trigger and the temporary freeze
        /// stacked on one tile; the check gets the avatar once it is frozen under effect 12.
        /// </summary>
        private static void FrozenOnEntry(string name, Action<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> check)
        {
            LoggedInWith(name, db =>
            {
                foreach (var box in new[] { ("ce_enters", "185", 1), ("ce_tempfreeze", "183", 133) })
                {
                    db.RunQuery("DELETE FROM `furniture` WHERE `item_name` = '" + box.Item1 + "'");
                    db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `interaction_type`, `wired_type`) VALUES ('" + box.Item1 + "', '" + box.Item1 + "', '" + box.Item2 + "', " + box.Item3 + ")");
                }
            }, (db, client, userId) =>
            {
                // The room-entry trigger and the effect stacked on one tile; the entering player
                // (the trigger's one value) is frozen and shows effect 12.
                int roomId = OwnRoom(db, userId, name);
                int z = 0;
                foreach (string box in new[] { "ce_enters", "ce_tempfreeze" })
                {
                    db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`, `z`) SELECT " + userId + ", " + roomId + ", `id`, '0', 2, 2, " + z++ + " FROM `furniture` WHERE `item_name` = '" + box + "'");
                    db.RunQuery("REPLACE INTO `wired_items` (`id`, `string`, `bool`, `delay`, `items`) VALUES (" + Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `room_id` = " + roomId) + ", '', '0', 0, '')");
                }
                Enter(client, roomId);
                var rooms = ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)QuantumEnvironment.GetGame()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                try
                {
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId);
                    for (int i = 0; i < 50 && (!user.OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG || user.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() != 12); i++)
                        Thread.Sleep(100);
                    check(user);
                }
                finally
                {
                    rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                }
            });
        }

        [Fact]
        public void AHighScoreShowsTheScoreAfterTheFirstComma()
        {
            ItemBesideTheDoor("ce_score", "HighScore", "a,120,b", (db, client, room, itemId) =>
            {
                client.Send(4030, itemId, 0);
                Assert.Equal("120", ReceiveUntil(client, 2665).ReadString());
            });
        }
    }
}
