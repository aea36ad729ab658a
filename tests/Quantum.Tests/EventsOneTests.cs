using System;
using System.Collections.Generic;
using System.Threading;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The plain events of EventsOne, registered 4101-4106, over TCP: the guide session's typing
    /// (4101), chat line (4102) and recommendation (4103) on module 32's help ticket, the open link
    /// (4104) and open link with values (4105), and the event tracker's group whisper click (4106).
    /// </summary>
    public class EventsOneTests
    {
        private const int Port = 30410;

        private static PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO Game => (PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)QuantumEnvironment.GetGame();

        [Fact]
        public void TheGuideSeesTheAskerTyping()
        {
            InTicket("ev1_ty", (asker, askerId, guide, guideId) =>
            {
                asker.Send(4101, true);
                Assert.True(ReceiveUntil(guide, 2550).ReadBoolean());
            });
        }

        [Fact]
        public void AChatLineReachesBothPartiesAndIsKeptAndOneWithoutATicketIsDropped()
        {
            InTicket("ev1_ch", (asker, askerId, guide, guideId) =>
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient outsider, int outsiderId) = LoggedIn(db, Port, "ev1_ch_outsider");
                    using (outsider)
                    {
                        // No ticket: the line is dropped (the purse's answer shows it was handled).
                        outsider.Send(4102, "anyone?");
                        outsider.Send(81);
                        Assert.DoesNotContain((short)2551, HeadersUntil(outsider, 2501));
                    }
                }

                // The sender and the guide both get the line (2551: sender id, text); the ticket keeps it.
                asker.Send(4102, "thanks");
                GameTestClient.Packet own = ReceiveUntil(asker, 2551);
                Assert.Equal(askerId, own.ReadInt());
                Assert.Equal("thanks", own.ReadString());
                GameTestClient.Packet relayed = ReceiveUntil(guide, 2551);
                Assert.Equal(askerId, relayed.ReadInt());
                Assert.Equal("thanks", relayed.ReadString());
                List<Tuple<int, string>> lines = Game.AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(askerId).CECADPPNGJCPCEEEBGJCNKPJCLMCAHCJGJML();
                for (int i = 0; i < 50 && lines[lines.Count - 1].Item2 != "thanks"; i++)
                    Thread.Sleep(100); // the handler keeps the line after both sends
                Assert.Equal(Tuple.Create(askerId, "thanks"), lines[lines.Count - 1]);
            });
        }

        [Fact]
        public void APositiveRecommendationDetachesTheAsker()
        {
            InTicket("ev1_re", (asker, askerId, guide, guideId) =>
            {
                asker.Send(4103, true);
                Assert.Equal(0, ReceiveUntil(asker, 2552).ReadInt());
                Assert.Null(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(askerId).IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG);
            });
        }

        [Fact]
        public void AnOpenedLinkIsOpenedForTheClient()
        {
            Connected("ev1_link", client =>
            {
                client.Send(4104, "habbopages/help");
                Assert.Equal("habbopages/help", ReceiveUntil(client, 2651).ReadString());
            });
        }

        [Fact]
        public void ALinkWithValuesCarriesThemAndANegativeCountIsDropped()
        {
            Connected("ev1_linkv", client =>
            {
                client.Send(4105, "catalog/open", -1);
                client.Send(4105, "catalog/open", 2, 5, 7);
                Assert.Equal("catalog/open/5/7", ReceiveUntil(client, 2651).ReadString());
            });
        }

        [Fact]
        public void TheGroupWhisperClickReachesTheRoomOnlyWithAWhisperTarget()
        {
            InRoom(Port, "ev1_wh", (owner, ownerId, visitor, visitorId, room) =>
            {
                // No whisper target: nothing is added (the purse's answer shows it was handled).
                owner.Send(4106, "InfoStand", "click", "RWUAM_GROUP_WHISPER");
                owner.Send(81);
                Assert.DoesNotContain((short)2101, HeadersUntil(owner, 2501));

                // With the visitor as target the room's group whisper add runs: a user without VIP
                // is told (2101) that only VIP users make group whispers.
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(ownerId).WhisperTargetId = visitorId;
                owner.Send(4106, "InfoStand", "click", "RWUAM_GROUP_WHISPER");
                Assert.Contains("VIP", ReceiveUntil(owner, 2101).ReadString());
            });
        }

        /// <summary>The headers the client gets until (and with) the one asked for.</summary>
        private static List<short> HeadersUntil(GameTestClient client, short header)
        {
            var headers = new List<short>();
            for (short got = 0; got != header;)
                headers.Add(got = client.Receive().Header);
            return headers;
        }

        private static void Connected(string name, Action<GameTestClient> check) =>
            LoggedInWith(Port, name, db => { }, (db, client, userId) => check(client));

        /// <summary>
        /// A guide on duty (3510) and a user whose help request (3213) the guide took: both hold the
        /// ticket when the check runs.
        /// </summary>
        private static void InTicket(string prefix, Action<GameTestClient, int, GameTestClient, int> check)
        {
            using (IQueryAdapter setup = TestDatabase().GetQueryReactor())
                setup.RunQuery("INSERT IGNORE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('guidetool', 7)");
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int guideId = NewUser(db, prefix + "_guide", 7);
                    var guide = new GameTestClient(Port);
                    guide.Send(4001, prefix + "_guide");
                    WaitForLogin(guideId);
                    (GameTestClient asker, int askerId) = LoggedIn(db, Port, prefix + "_asker");
                    using (guide)
                    using (asker)
                    {
                        guide.Send(3510, true, false, false, false);
                        ReceiveUntil(guide, 2506);
                        asker.Send(3213, 1, "help me");
                        for (int i = 0; i < 50 && Game.AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(askerId) == null; i++)
                            Thread.Sleep(100);
                        Assert.NotNull(Game.AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(askerId));
                        check(asker, askerId, guide, guideId);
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
