using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Quantum;
using Quantum.Core;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using Xunit;
using FFCOADIHOGDNLLFPDMBDOLGJEOGEIMHLGBEK;
using NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    public class DomainTests
    {

        [Fact]
        public void QueuedItemChangesAreWrittenOnTheFirstTickAfterFiveSeconds()
        {
            DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database = TestDatabase();
            int objectId = new Random().Next(1000000, int.MaxValue);
            var saver = new AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK();
            saver.HJANHAOGAJMLGKNDAJBCCFOIDHKFOLONJEKF(7, objectId, "state", "1", 1700000000);
            saver.HJANHAOGAJMLGKNDAJBCCFOIDHKFOLONJEKF(7, objectId, "state", "2'; --", 1700000001);

            // Ticks inside the first five seconds write nothing.
            saver.KHPEEGMDKDKKDAJOOKOCHCOODJFHOHLMLNAG();
            Assert.Empty(Rows(database, objectId));

            Thread.Sleep(5100);
            saver.KHPEEGMDKDKKDAJOOKOCHCOODJFHOHLMLNAG();
            DataRow[] rows = Rows(database, objectId);
            for (int i = 0; i < 50 && rows.Length < 2; i++)
            {
                Thread.Sleep(100);
                rows = Rows(database, objectId);
            }

            Assert.Equal(new[] { "state|1|1700000000", "state|2'; --|1700000001" },
                rows.Select(r => r["change"] + "|" + r["data"] + "|" + r["timestamp"]).ToArray());
        }

        [Fact]
        public void AFlushWhoseConnectionCannotBeOpenedLetsNoExceptionEscape()
        {
            TestDatabase();
            var saver = new AMBJGOFLOGHHOBOMICBOGJFFECFJNEPDEJGK();
            saver.HJANHAOGAJMLGKNDAJBCCFOIDHKFOLONJEKF(7, 1, "state", "1", 1700000000);
            Thread.Sleep(5100);
            Assert.Equal(0, EscapedWithTheDatabaseDown(saver.KHPEEGMDKDKKDAJOOKOCHCOODJFHOHLMLNAG));
        }

        [Fact]
        public void WordQuizCountsEachUserOncePerAnswerAndOnlyWhileAQuestionIsOpen()
        {
            var quiz = new RoomWordQuiz(3);
            quiz.AddOption("yes");
            quiz.AddOption("no");
            quiz.StartQuestion("Ready?");
            quiz.AddAnswer("yes", 5);
            quiz.AddAnswer("yes", 5);
            NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH totals = quiz.AddAnswer("yes", 6);
            quiz.EndQuestion();
            NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH late = quiz.AddAnswer("no", 7);

            Assert.Equal(Totals(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.C1, 6, "yes", 2, 0), totals.GetBytes());
            Assert.Equal(Totals(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.C1, 7, "no", 2, 0), late.GetBytes());
        }

        [Fact]
        public void MysteryBoxStateTextGivesColourAndState()
        {
            // States run in groups of three per colour: 4..6 are the second colour (blue).
            Assert.Equal(GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.Inactive, GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.BDDHKMEADJHGHPOPPOLIJDBFHJDLAIBGNOLK("0"));
            Assert.Equal(GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.Unlocking, GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.BDDHKMEADJHGHPOPPOLIJDBFHJDLAIBGNOLK("5"));
            Assert.Equal("blue", GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.IGLDOFPGCBEHKPGAPPCELNNKHPNGOJLKHMIN("5"));
            Assert.Equal("6", GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DLBCBNKOCDAAPLLIBHPNNAAAAIOGABNIADAI("5", GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.Opened));
        }

        private static byte[] Totals(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN header, int userId, string answer, int yes, int no)
        {
            var expected = new NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH(header);
            expected.WriteInteger(userId);
            expected.WriteString(answer);
            expected.WriteInteger(2);
            expected.WriteString("yes");
            expected.WriteInteger(yes);
            expected.WriteString("no");
            expected.WriteInteger(no);
            return expected.GetBytes();
        }

        private static DataRow[] Rows(DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database, int objectId)
        {
            using (var adapter = database.GetQueryReactor())
            {
                adapter.SetQuery("SELECT `change`, `data`, `timestamp` FROM items_changes WHERE object_id = @id ORDER BY id");
                adapter.AddParameter("id", objectId);
                return adapter.GetTable().Rows.Cast<DataRow>().ToArray();
            }
        }
    }
}
