using System.IO;
using System.Linq;
using Quantum;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The handlers of the packet layer's first share, driven through real packets on the game
    /// listener behind the packet manager the server builds (with every handler it registers).
    /// </summary>
    public class PacketHandlersATests
    {
        private const int Port = 30110;

        [Fact]
        public void TheNavigatorsStartSendsItsTopLevelViewsAndSettings()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `navigator_toplevel` WHERE `name` = 'p3a_view'");
                db.RunQuery("INSERT INTO `navigator_toplevel` (`name`, `label`, `value`) VALUES ('p3a_view', 'P3a', '')");
            }
            game.BLAMEJOCADEFEEOBBNMCBOMIEOIDFECNLJFN().HOAHNFIJNOECGCALIAJKOJJAKLCLJHOMPPHE();
            string[] views = game.BLAMEJOCADEFEEOBBNMCBOMIEOIDFECNLJFN().JOAPMNDPACILPOLDFLHDMBNFGKDPMJMCFBMA().Select(v => v.GetName()).ToArray();

            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var client = new GameTestClient(Port))
                {
                    client.Send(182);

                    GameTestClient.Packet list = client.Receive();
                    Assert.Equal(229, list.Header);
                    Assert.Equal(views.Length, list.ReadInt());
                    foreach (string view in views)
                    {
                        Assert.Equal(view, list.ReadString());
                        Assert.Equal(0, list.ReadInt());
                    }
                    Assert.Contains("p3a_view", views);

                    Assert.Equal((short)DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.IOFBGMKDKNEJLAHHLILMAAKHJNELOLJPOCEP, client.Receive().Header);
                    Assert.Equal((short)DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.BCBCOJJOLIMMODBACOBBHOGEHKJHKGNEOEJB, client.Receive().Header);
                    GameTestClient.Packet settings = client.Receive();
                    Assert.Equal((short)DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.IHCODKLADJGAIJFFFDKGMJGMJPLLHMGLJLFL, settings.Header);
                    Assert.False(settings.ReadBoolean());
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        /// <summary>
        /// Logs a user of that name in on the client through the login ticket packet, as the
        /// client does (before that, the parser refuses the same packet twice in a row).
        /// </summary>
        private static int LogIn(GameTestClient client, string username)
        {
            int userId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.SetQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = @ticket");
                db.AddParameter("ticket", username + "-ticket");
                db.RunQuery();
                db.SetQuery("DELETE FROM `users` WHERE `username` = @name");
                db.AddParameter("name", username);
                db.RunQuery();
                db.SetQuery("INSERT INTO `users` (`username`) VALUES (@name)");
                db.AddParameter("name", username);
                db.RunQuery();
                db.SetQuery("SELECT `id` FROM `users` WHERE `username` = @name");
                db.AddParameter("name", username);
                userId = db.GetInteger();
                db.SetQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (@id, @ticket)");
                db.AddParameter("id", userId);
                db.AddParameter("ticket", username + "-ticket");
                db.RunQuery();
            }
            client.Send(4001, username + "-ticket");
            for (int i = 0; i < 50 && QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == null; i++)
                System.Threading.Thread.Sleep(100);
            Assert.NotNull(QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId));
            return userId;
        }

        [Fact]
        public void APetNameIsCheckedForLengthAndLetters()
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var client = new GameTestClient(Port))
                {
                    LogIn(client, "p3apetowner");
                    short answer = (short)DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LOJMDNOHPPPPPGOCDMMCMACLJBDANOMPEJPJ;

                    client.Send(31, "a");
                    GameTestClient.Packet tooShort = Next(client, answer);
                    Assert.Equal(2, tooShort.ReadInt());
                    Assert.Equal("2", tooShort.ReadString());

                    client.Send(31, "a very long pet name");
                    GameTestClient.Packet tooLong = Next(client, answer);
                    Assert.Equal(1, tooLong.ReadInt());
                    Assert.Equal("15", tooLong.ReadString());

                    client.Send(31, "Rex!");
                    Assert.Equal(3, Next(client, answer).ReadInt());

                    client.Send(31, "Rex");
                    Assert.Equal(0, Next(client, answer).ReadInt());
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheInventorysFurnitureComesAsAListPage()
        {
            int furnitureId;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `furniture` WHERE `item_name` = 'p3a_chair'");
                db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `sprite_id`) VALUES ('p3a_chair', 'Chair', 4242)");
                db.SetQuery("SELECT `id` FROM `furniture` WHERE `item_name` = 'p3a_chair'");
                furnitureId = db.GetInteger();
            }
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var client = new GameTestClient(Port))
                {
                    int userId = LogIn(client, "p3aowner");
                    using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            db.SetQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`) VALUES (@user, 0, @furniture, '')");
                            db.AddParameter("user", userId);
                            db.AddParameter("furniture", furnitureId);
                            db.RunQuery();
                        }
                        db.SetQuery("SELECT MAX(`id`) FROM `items` WHERE `user_id` = @user");
                        db.AddParameter("user", userId);
                        int newest = db.GetInteger();

                        client.Send(3017);
                        GameTestClient.Packet page = Next(client, (short)DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.PFGGNBBNEOILIHEPNFFNIHHACCDALOLDPFID);
                        Assert.Equal(1, page.ReadInt());
                        Assert.Equal(0, page.ReadInt());
                        Assert.Equal(2, page.ReadInt());
                        Assert.Equal(newest, page.ReadInt());
                        Assert.Equal("S", page.ReadString());
                        Assert.Equal(newest, page.ReadInt());
                        Assert.Equal(4242, page.ReadInt());
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void AKnownClientReleaseIsTakenAndAnUnknownOneDisconnects()
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var known = new GameTestClient(Port))
                using (var unknown = new GameTestClient(Port))
                {
                    unknown.Send(3021, false, "NO-SUCH-RELEASE");
                    Assert.Throws<IOException>(() => unknown.Receive());

                    known.Send(3021, false, "PRODUCTION-201611291003-338511768");
                    known.Send(182);
                    Assert.Equal(229, known.Receive().Header);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheCatalogIndexListsThePagesTheUserMaySee()
        {
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `catalog_pages` WHERE `page_link` = 'p3a_page'");
                db.RunQuery("INSERT INTO `catalog_pages` (`parent_id`, `caption`, `page_link`, `min_rank`, `page_strings_1`, `page_strings_2`) VALUES (-1, 'P3a Page', 'p3a_page', 0, '', '')");
            }
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var client = new GameTestClient(Port))
                {
                    client.Send(3021, false, "HI-HOW-ARE-YOU");
                    LogIn(client, "p3ashopper");

                    client.Send(73);
                    GameTestClient.Packet index = Next(client, 38);
                    Assert.True(index.ReadBoolean());
                    Assert.Equal(0, index.ReadInt());
                    Assert.Equal(-1, index.ReadInt());
                    Assert.Equal("root", index.ReadString());
                    Assert.Equal("", index.ReadString());
                    Assert.Equal(0, index.ReadInt());
                    int count = index.ReadInt();
                    var links = new System.Collections.Generic.List<string>();
                    for (int i = 0; i < count; i++)
                        links.Add(ReadPage(index, new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>>()));
                    Assert.Contains("p3a_page", links);
                    Next(client, 2412);
                    Next(client, 2413);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void ANavigatorListAnswersWithTheRoomsOfItsCategories()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var client = new GameTestClient(Port))
                {
                    int userId = LogIn(client, "p3elister");
                    int categoryId, roomId;
                    using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    {
                        db.RunQuery("DELETE FROM `navigator_categories` WHERE `category_type` = '9'");
                        db.RunQuery("INSERT INTO `navigator_categories` (`category`, `category_identifier`, `public_name`, `category_type`) VALUES ('p3e_view', 'p3e_objects', 'P3e Objects', '9')");
                        db.SetQuery("SELECT `id` FROM `navigator_categories` WHERE `category_identifier` = 'p3e_objects'");
                        categoryId = db.GetInteger();
                        db.SetQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `category`) VALUES ('p3e room', @owner, @category)");
                        db.AddParameter("owner", userId);
                        db.AddParameter("category", categoryId);
                        db.RunQuery();
                        db.SetQuery("SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = @owner");
                        db.AddParameter("owner", userId);
                        roomId = db.GetInteger();
                    }
                    game.BLAMEJOCADEFEEOBBNMCBOMIEOIDFECNLJFN().HOAHNFIJNOECGCALIAJKOJJAKLCLJHOMPPHE();
                    game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(roomId);

                    client.Send(3027);
                    GameTestClient.Packet result = Next(client, (short)DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CDFKCKBEJBOBHGKJGAOANMDNDPKAECPLHFOI);
                    Assert.Equal("hotel_view", result.ReadString());
                    Assert.Equal("", result.ReadString());
                    Assert.Equal(1, result.ReadInt());
                    Assert.Equal("p3e_objects", result.ReadString());
                    Assert.Equal("P3e Objects", result.ReadString());
                    result.ReadInt();
                    result.ReadBoolean();
                    result.ReadInt();
                    Assert.Equal(1, result.ReadInt());
                    Assert.Equal(roomId, result.ReadInt());
                    Assert.Equal("p3e room", result.ReadString());
                    Assert.Equal(userId, result.ReadInt());
                    Assert.Equal("p3elister", result.ReadString());
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheRoomEntryDataOpensAndGivesTheModelsDoor()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var client = new GameTestClient(Port))
                {
                    client.Send(3021, false, "PRODUCTION-201611291003-338511768");
                    int userId = LogIn(client, "p3eenterer");
                    int roomId;
                    using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    {
                        db.RunQuery("DELETE FROM `room_models` WHERE `id` = 'p3e_model'");
                        db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p3e_model', 1, 2, 0, 4, '0000\r0000\r0000\r0000')");
                        db.SetQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('p3e entry room', @owner, 'p3e_model')");
                        db.AddParameter("owner", userId);
                        db.RunQuery();
                        db.SetQuery("SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = @owner");
                        db.AddParameter("owner", userId);
                        roomId = db.GetInteger();
                    }
                    client.Send(3008, roomId, "");
                    client.Send(3515);
                    Assert.Equal(roomId, Next(client, 2521).ReadInt());
                    try
                    {
                        client.Send(3033);
                        Next(client, (short)DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HKGOEFOACEHDMMOPEOCIPKGIMAMKBGLKCGOO);
                        GameTestClient.Packet door = Next(client, (short)DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.EMHBEJCPNHOLAABDMBNOCPLHDECPJGHEKNHC);
                        Assert.Equal(1, door.ReadInt());
                        Assert.Equal(2, door.ReadInt());
                        Assert.Equal(4, door.ReadInt());
                    }
                    finally
                    {
                        var rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                        if (rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room))
                            rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        /// <summary>The next packet with that header, past what the login sent.</summary>
        private static GameTestClient.Packet Next(GameTestClient client, short header)
        {
            for (int i = 0; i < 50; i++)
            {
                GameTestClient.Packet packet = client.Receive();
                if (packet.Header == header)
                    return packet;
            }
            throw new IOException("no packet " + header);
        }
    }
}
