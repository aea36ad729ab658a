using System;
using System.IO;
using System.Linq;
using System.Reflection;
using AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB;
using BBBILHNBDLHBIPCAENCJOLAKFKLIKFGEECEK;
using COLGBINLMLLEBFHOKCBJBJONOKOFJNNNNILH;
using HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO;
using IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK;
using KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE;
using MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using Quantum.Core;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    public class GameModulesTests
    {

        private static void Run(DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database, string sql, params object[] values)
        {
            using (var adapter = database.GetQueryReactor())
            {
                adapter.SetQuery(sql);
                for (int i = 0; i < values.Length; i++)
                    adapter.AddParameter("p" + i, values[i]);
                adapter.RunQuery();
            }
        }

        [Fact]
        public void UserCacheReadsAUserFromItsRowOnceAndKeepsItUntilDropped()
        {
            DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database = TestDatabase();
            string name = "cache" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Run(database, "INSERT INTO users (username, look, gender) VALUES (@p0, 'hd-180-1', 'F')", name);
            int id;
            using (var adapter = database.GetQueryReactor())
            {
                adapter.SetQuery("SELECT id FROM users WHERE username = @name");
                adapter.AddParameter("name", name);
                id = adapter.GetInteger();
            }

            var cache = new EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP();
            IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP user = cache.PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(id);
            Run(database, "UPDATE users SET look = 'changed' WHERE id = @p0", id);

            Assert.Equal(new object[] { id, name, "hd-180-1", "F", false },
                new object[] { user.GetId(), user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), user.Look, user.PGCACOPCJIKHCODPKADEPDJGLPJIHKFDKNJJ(), user.FFDDGDNPMJNFNNOOLINNPHDBPNMMKLAFBBBE() });
            Assert.Same(user, cache.PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(id));
            Assert.Null(cache.PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(-1));
            Assert.True(cache.FGLDOEMNKIJKPKPEDFBILHOLIIKHOKBJPACN(id, out _));
            Assert.Equal("changed", cache.PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(id).Look);
        }

        [Fact]
        public void RankEffectsGiveARanksEffectAndBarItFromOthers()
        {
            DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database = TestDatabase();
            Run(database, "REPLACE INTO rank_effects (rank_id, effect_id) VALUES (7, 102)");

            var effects = new OLDKCHPFIDECMACNDJJAAJBHIPPCAHMCPGEH();

            Assert.True(effects.PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(7, out AFDJHGLCDGOOBKAILJDELPJENLLMLAGEKFFM entry));
            Assert.Equal(102, entry.MPMMGLCHJHCDOKBGHGHLKCLJGPICFJMNMNPI());
            Assert.False(effects.PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(-7, out _));
            Assert.True(effects.IGFOBCLMAEBAHJPAPPEHIFPDFDAOABCKMFCC(102));
            Assert.False(effects.IGFOBCLMAEBAHJPAPPEHIFPDFDAOABCKMFCC(-102));
        }

        [Fact]
        public void BotRepliesAnswerAKeywordOfTheBotsKindAnywhereInTheMessage()
        {
            DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database = TestDatabase();
            string keyword = "kw" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Run(database, "INSERT INTO bots_responses (bot_ai, chat_keywords, response_text, response_mode, response_beverage) VALUES ('visitor', @p0, 'Hello {username}', 'whisper', '2,x,5')", "zz" + keyword + ",yy" + keyword);

            var replies = new BotResponseManager();
            IEGKOGDBGMNDFCFGCFFBDJILADKLGKCAMLOE reply = replies.LJLABIGPDFNKLKBIMPDGCILJLGPIOEDIINPI(NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG.Visitor, "well YY" + keyword.ToUpper() + "?");

            Assert.Equal(new object[] { "whisper", "Hello {username}", "2,5" },
                new object[] { reply.JOALACFNNMJGOGPPKGEABFMGAHLOBIGAKNOH(), reply.PJCOBPKJLEJHCHPPLMEOPFLJKKHMLGLMELED(), string.Join(",", reply.PGDEKLEEKFFFHBAPKOKBFDDIFFAAPPGLPCII()) });
            Assert.Null(replies.LJLABIGPDFNKLKBIMPDGCILJLGPIOEDIINPI(NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG.Generic, "yy" + keyword));
            Assert.Null(replies.LJLABIGPDFNKLKBIMPDGCILJLGPIOEDIINPI(NGDDOFAEFBJPPGKPDHDNJIKKDOBPKOOKIPIG.Visitor, keyword));
        }

        [Fact]
        public void GroupRequestsAcceptedOrDeclinedAndAdminsLastThroughAReload()
        {
            DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database = TestDatabase();
            string name = "group" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Run(database, "INSERT INTO `groups` (name, owner_id) VALUES (@p0, 1)", name);
            int id;
            using (var adapter = database.GetQueryReactor())
            {
                adapter.SetQuery("SELECT id FROM `groups` WHERE name = @name");
                adapter.AddParameter("name", name);
                id = adapter.GetInteger();
            }
            Run(database, "INSERT INTO group_requests (group_id, user_id) VALUES (@p0, 2), (@p0, 3)", id);

            new BKMOMIKKOMNGHBNFLDAJILPOHOMAIKEIGDLL().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(id, out HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group);
            group.LMFDCEGMCDOKPNKCBDEEIBABGMDJGKFHBCAK(2, true);
            group.LMFDCEGMCDOKPNKCBDEEIBABGMDJGKFHBCAK(3, false);
            group.KIDGHFFMDFGNJLLJJCKONLBFDGAPOJKOHNEM(2);
            group.KIDGHFFMDFGNJLLJJCKONLBFDGAPOJKOHNEM(3);

            var groups = new BKMOMIKKOMNGHBNFLDAJILPOHOMAIKEIGDLL();
            Assert.True(groups.PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(id, out group));
            Assert.Equal(new[] { 2 }, group.GALLBOINPGFBOOAKKOIHCNHOLCMPMBLNFEPI());
            Assert.Equal(new[] { 2 }, group.LCMKOAMKEHPGMFHJFIAKMBHOKIFHPNJAEGAJ());
            Assert.Empty(group.KCKFIDINDOFEGKEJNCMNLNLGJPFLKIHLDNMG());
            Assert.Contains(groups.MMNFDOCMOJNHEKGMMIBHFMMAJHNFOCPAIAAD(2, true), g => g.GetId() == id);
        }

        [Fact]
        public void LandingEntriesAreReadAtStartUpAndACommunityGoalCompletesOnWhatUsersPutIn()
        {
            DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO database = TestDatabase();
            string key = "goal" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Run(database, "INSERT INTO server_landing_widgets (`key`, name, title, params, promo) VALUES (@p0, 'communitygoal', 'Build', 'x;7;10', '1'), (@p1, 'reward', 'Badge', 'ACH1', '0'), (@p2, 'reward', 'Off', '', '0')", key, key + "r", key + "off");
            Run(database, "UPDATE server_landing_widgets SET enabled = '0' WHERE `key` = @p0", key + "off");

            var landing = new ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO();
            landing.INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP();
            var goal = (FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID)landing.LBACIAJLLOHCDHBLPJBAOGHBMLEJAFDCAEKE(key);
            goal.MCDNEIPDHPKNLCIAMOPIGHJGCGNBCLAPNBJM(5, 6);
            Assert.Equal(MILGIBGDLIBACCFGKCMECPAGHKJKPOOAJEME.Running, goal.PEOHCAIEOMAHKEKIKEOIAONLNKACPOBKIBMA);
            goal.MCDNEIPDHPKNLCIAMOPIGHJGCGNBCLAPNBJM(6, 4);

            landing.IONANMLOHFHBGABAOIFEIIPFLDJHPIKMACNG();
            goal = (FLHJJAIBBDBPLLPBLEPFNDPFKJJKGMHOPGID)landing.LBACIAJLLOHCDHBLPJBAOGHBMLEJAFDCAEKE(key);
            Assert.Equal(MILGIBGDLIBACCFGKCMECPAGHKJKPOOAJEME.Completed, goal.PEOHCAIEOMAHKEKIKEOIAONLNKACPOBKIBMA);
            Assert.True(goal.AIBOFOLKJHNIKGJHNINCBHAFEOEAGHKKEMFI(6) && goal.KKAILELPEMHKKOBEKKMAHMDOCCCLOCDOGLML);
            Assert.Equal(7, goal.NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(1));
            Assert.Equal(GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.Reward, landing.LBACIAJLLOHCDHBLPJBAOGHBMLEJAFDCAEKE(key + "r").GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO);
            Assert.Null(landing.LBACIAJLLOHCDHBLPJBAOGHBMLEJAFDCAEKE(key + "off"));
        }

        private sealed class Connection : Fleck.IWebSocketConnection
        {
            public Action OnOpen { get; set; }
            public Action OnClose { get; set; }
            public Action<Exception> OnError { get; set; }
            public Action<byte[]> OnBinary { get; set; }
            public Action<string> OnMessage { get; set; }
            public Fleck.IWebSocketConnectionInfo ConnectionInfo => null;
            public bool IsAvailable => true;
            public void Send(byte[] message) { }
            public void Close() => OnClose?.Invoke();
        }

        [Fact]
        public void WebEventsKnowAnAttachedConnectionUntilItCloses()
        {
            var clients = new KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA();
            var attached = new Connection();
            bool closedBefore = false;
            attached.OnClose = () => closedBefore = true;

            clients.KICPFJLMNOOIPOJMIEJFENJGJILPKGFOKGML(attached);
            Assert.True(clients.EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN(attached));
            Assert.False(clients.EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN(new Connection()));

            attached.Close();
            Assert.True(closedBefore);
            Assert.False(clients.EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN(attached));
        }
    }
}
