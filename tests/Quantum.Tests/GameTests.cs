using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF;
using KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL;
using LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using Quantum;
using Quantum.Core;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    public class GameTests
    {

        [Fact]
        public void TextsComeFromTheTextsTableAndAnUnknownKeyComesBackAsItself()
        {
            DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database = TestDatabase();
            using (var adapter = database.GetQueryReactor())
            {
                adapter.SetQuery("REPLACE INTO server_texts (`key`, `value`) VALUES ('handitem7', 'Carrot')");
                adapter.RunQuery();
            }

            var texts = new AKGMFFJCEIFENPHPKNJDAPOCLEFLFHOLIMJA();

            Assert.Equal("Carrot", texts.NGDLLCNNGFNBDOAPOBEDJJHDLMLKAIPHNGMG("handitem7"));
            Assert.Equal("handitem0", texts.NGDLLCNNGFNBDOAPOBEDJJHDLMLKAIPHNGMG("handitem0"));
        }

        [Fact]
        public void ChatLinesQueuedThroughTheChatManagerReachTheChatLogOnTheFirstTickAfterTwentySeconds()
        {
            DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database = TestDatabase();
            int roomId = new Random().Next(1000000, int.MaxValue);

            // The game loop ticks the queue of its chat manager on every pass.
            LogQueueManager queue = new IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP().CPPKFJOKCNIMNHPELEIJONNHPAAJMLIJKPBF();
            queue.PCDGJGLCPOJHLBHGKENPFPAJDIAMIEFBABCM(new JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE(3, roomId, "hi", 1700000000));
            queue.PCDGJGLCPOJHLBHGKENPFPAJDIAMIEFBABCM(new JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE(4, roomId, "it's '; --", 1700000001));
            queue.KHPEEGMDKDKKDAJOOKOCHCOODJFHOHLMLNAG();
            Assert.Empty(Rows(database, roomId));

            Thread.Sleep(20100);
            queue.KHPEEGMDKDKKDAJOOKOCHCOODJFHOHLMLNAG();
            DataRow[] rows = Rows(database, roomId);
            for (int i = 0; i < 50 && rows.Length < 2; i++)
            {
                Thread.Sleep(100);
                rows = Rows(database, roomId);
            }

            Assert.Equal(new[] { "3|hi|1700000000", "4|it's '; --|1700000001" },
                rows.Select(r => r["user_id"] + "|" + r["message"] + "|" + r["timestamp"]).ToArray());
        }

        [Fact]
        public void AChatLogFlushWhoseConnectionCannotBeOpenedLetsNoExceptionEscape()
        {
            TestDatabase();
            LogQueueManager queue = new IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP().CPPKFJOKCNIMNHPELEIJONNHPAAJMLIJKPBF();
            queue.PCDGJGLCPOJHLBHGKENPFPAJDIAMIEFBABCM(new JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE(3, 1, "hi", 1700000000));
            Thread.Sleep(20100);
            Assert.Equal(0, EscapedWithTheDatabaseDown(queue.KHPEEGMDKDKKDAJOOKOCHCOODJFHOHLMLNAG));
        }

        private static DataRow[] Rows(DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database, int roomId)
        {
            using (var adapter = database.GetQueryReactor())
            {
                adapter.SetQuery("SELECT `user_id`, `message`, `timestamp` FROM chatlogs WHERE room_id = @id ORDER BY id");
                adapter.AddParameter("id", roomId);
                return adapter.GetTable().Rows.Cast<DataRow>().ToArray();
            }
        }
    }
}
