using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using HJKJNAIICJJGOJJMPMONIAAMAOEHBFLAGEBB;
using IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN;
using JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP;
using JNNDAIFNJLKFCIJGGEACJMJFGNMBDOMEBPEG;
using LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using ODNHNACLMCKODICJOFNNCLHMGDKJGHMLMANA;
using Quantum;
using Quantum.Core;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The game's modules that load from or write to the database (MariaDB, as .ci/run sets it up).
    /// </summary>
    public class ModuleTests
    {
        private static readonly string Tag = "t" + new Random().Next(100000, int.MaxValue);


        private static long Run(DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database, string query, params object[] values)
        {
            using (var adapter = database.GetQueryReactor())
            {
                adapter.SetQuery(query);
                for (int i = 0; i < values.Length; i++)
                    adapter.AddParameter("p" + i, values[i]);
                return adapter.InsertQuery();
            }
        }

        [Fact]
        public void TheTelevisionPlaysTheVideosOfItsTable()
        {
            var database = TestDatabase();
            int id = (int)Run(database, "INSERT INTO television_videos (video_id) VALUES (@p0)", Tag);

            var television = new FFKJIICICBDPHFNOJOGKCKDHJNAKCBMDDEGL();

            Assert.Equal(Tag, television.ELCFCOOIPBKHMEEDHNNEBEGJFEKNPBJCDJAF[id].ECMDEJPFFDEABPKMCMFGBILNHMPDJHICDBMJ());
            Assert.Contains(television.NIDHHBKAHPGPNKKNDIHMGHAMEOJMHMILJLGA(), video => video.ECMDEJPFFDEABPKMCMFGBILNHMPDJHICDBMJ() == Tag);
        }

        [Fact]
        public void AJukeboxSongIsFoundByIdWithItsLengthAndAnUnknownIdIsNull()
        {
            var database = TestDatabase();
            int id = (int)Run(database, "INSERT INTO jukebox_songs (length) VALUES (@p0)", 93);

            new CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM();

            Assert.Equal(93, CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM.NNCDGHOOJJNIIINBJNNMKPBFPFFEMOBOFOEK(id).EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI);
            Assert.Null(CBJAOAKAJFGJALFDBHHGFNLNPEEMJIIEJKMM.NNCDGHOOJJNIIINBJNNMKPBFPFFEMOBOFOEK(-1));
        }

        [Fact]
        public void TheWordFilterReplacesFilteredWordsAndFlagsOnlyBannableOnes()
        {
            var database = TestDatabase();
            Run(database, "INSERT INTO wordfilter (word, replacement, bannable) VALUES (@p0, 'bobba', '0'), (@p1, '***', '1')", Tag + "soft", Tag + "hard");

            var filter = new DMGPIIHCDBPAEOECBKCFHHELAHNONMJBJMJB();

            Assert.Equal("a bobba b *** c", filter.MJGLILAMGNJJLOJFLKMAOAOIJNPIJCCFDKPI("a " + Tag.ToUpper() + "SOFT b " + Tag + "hard c"));
            Assert.False(filter.KPGOMHLCMIBGKOEFNOFGAKLNLPOIEHLBALFB("x " + Tag + "soft", null, out string none, false));
            Assert.True(filter.KPGOMHLCMIBGKOEFNOFGAKLNLPOIEHLBALFB("x " + Tag + "hard.com", null, out string word, false));
            Assert.Equal(Tag + "hard", word);
        }

        [Fact]
        public void APetSaysOneOfTheLinesUnderItsKey()
        {
            var database = TestDatabase();
            Run(database, "INSERT INTO pet_locale (`key`, responses) VALUES (@p0, 'Woof!|Thanks!')", Tag + ".respected");

            Assert.Equal(new[] { "Woof!", "Thanks!" }, new PetLocale().GHONMMDAKILNFMPDLBBCGLPHPNHKEFKNCBDG(Tag + ".respected"));
        }

        [Fact]
        public void ABanIsWrittenWithItsKindAndLastsTheGivenSecondsFromNow()
        {
            var database = TestDatabase();
            double before = QuantumEnvironment.GetUnixTimestamp();

            new IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN().PHBIOBIGPIABGJIAOAPCIKJNIOGPEBKHGLDF("Sistema", ALEOPBPMMGNGGBNGGJBFAMKKNOHKDFAEDKAP.Machine, Tag, "spam", 3600);

            using (var adapter = database.GetQueryReactor())
            {
                adapter.SetQuery("SELECT bantype, reason, added_by, expire FROM bans WHERE value = @v");
                adapter.AddParameter("v", Tag);
                DataRow row = adapter.GetTable().Rows.Cast<DataRow>().Single();
                Assert.Equal("machine|spam|Sistema", row["bantype"] + "|" + row["reason"] + "|" + row["added_by"]);
                Assert.InRange(Convert.ToDouble(row["expire"]), before + 3600, before + 3660);
            }
        }

        [Fact]
        public void TheCameraChargesItsConfiguredPricesAndNamesPreviewAndBoughtPhotosApart()
        {
            var database = TestDatabase();
            Run(database, "REPLACE INTO server_settings (variable, value) VALUES ('camera.price.credits', '7'), ('camera.price.duckets', '3')");
            typeof(QuantumEnvironment).GetField("_settings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new ServerSettings());

            var camera = new JJFJGMGDOHDENDMAJGEDDHEOACJPIBONEDMD();

            Assert.Equal(7, camera.FJDPICOHEDILELHFLFHAGOLMIMKHMGKECDOG());
            Assert.Equal(3, camera.KLMEKENFMNGEKKJCLOMPODOMFCBGIJNFJOFI());
            Assert.NotEqual(camera.CPNLDNKBAKEJHNHEKCAPPBKAFIJNJAMHPNOG(OCIGGPHALNJOMMADAKCPHAIPNALEMIOMMOLA.Preview, 5, 1700000000),
                camera.CPNLDNKBAKEJHNHEKCAPPBKAFIJNJAMHPNOG(OCIGGPHALNJOMMADAKCPHAIPNALEMIOMMOLA.Purchased, 5, 1700000000));
        }
    }
}
