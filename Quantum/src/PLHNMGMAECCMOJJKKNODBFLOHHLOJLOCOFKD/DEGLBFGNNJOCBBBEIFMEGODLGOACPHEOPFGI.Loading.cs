namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using Quantum;
    using Quantum.Database.Interfaces;

    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// The user a login ticket belongs to, loaded from its users row, or null when no user
        /// holds the ticket.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI LoadByTicket(string ticket)
        {
            DataRow row;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `users`.* FROM `users` JOIN `user_auth_ticket` ON `user_auth_ticket`.`user_id` = `users`.`id` WHERE `user_auth_ticket`.`auth_ticket` = @sso LIMIT 1");
                dbClient.AddParameter("sso", ticket);
                row = dbClient.GetRow();
            }
            return row == null ? null : FromRow(row);
        }

        /// <summary>
        /// Builds a user from its users row: id, name, look, gender, motto, rank, the three
        /// balances, the last name change, whether a name change is allowed, its mute, its home room and account date,
        /// its respect and daily respect points; its
        /// permissions, membership, effects, badges, friends, friend requests and mystery box are read for it
        /// (its inventory when first asked for), and the other statistics, builder settings and the
        /// per-user lists start empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI FromRow(DataRow row)
        {
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = new DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI();
            user._id = Convert.ToInt32(row["id"]);
            user.LCGODKPMHDLOEIAHEHMLKIJFBJHHEEJAEFFA = Convert.ToString(row["username"]);
            user.ANLGFLBABMHNJILBJGEIFOLIHEDPCOKHPMAN = Convert.ToString(row["look"]);
            user.NJINMNACHLKLBADPLFJKJKMGJBIPKINGDPCM = Convert.ToString(row["gender"]);
            user.LLPLBINHPBDBKAAOIGDEINMLAIBEKBONPBDK = Convert.ToString(row["motto"]);
            user.PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI = Convert.ToInt32(row["rank"]);
            user.HKKCBODIEHELONMLBNPJMBHHALMLMMONKOBF = Convert.ToInt32(row["duckets"]);
            user.KGEFJFFEJAELCPEGLPMIMMBJADLLCCOILEBH = Convert.ToInt32(row["diamonds"]);
            user.OIAEIOOGKNKLIEIFEHJDECPODLGLMNNGFNBE = Convert.ToInt32(row["gotw_points"]);
            user.IIBFNHLEGEGFCGHIPAONGAEMOFPBNCPLBIBJ = Convert.ToDouble(row["last_change"]);
            user.AHNCIMLIAILBIPHJEBJHJKLBEFDEOGPLCNIC = Convert.ToString(row["changename"]) == "1";
            user._timeMuted = Convert.ToDouble(row["time_muted"]);
            user.MJBFHMLMMLPLKNGOGNNAGLFEBDFJJLDCMILK = Convert.ToInt32(row["home_room"]);
            user.AccountCreated = Convert.ToDouble(row["account_created"]);
            user.PetId = -1;
            // No bot controlled: its readers (the walk, the chat, the look) take -1 or below as none.
            user.DLCLMDAMPKHAOMBFAIOAKJAHOBENGLGAFPNH = -1;
            user._loadedAt = DateTime.Now;
            user._component10 = new UserStatistics();
            user._component10.Respect = Convert.ToInt32(row["respect"]);
            user._component10.SetDailyRespectPoints(Convert.ToInt32(row["daily_respect_points"]));
            user._component10.SetDailyPetRespectPoints(Convert.ToInt32(row["daily_pet_respect_points"]));
            user._component4 = new Quantum.HabboHotel.Users.Permissions.PermissionComponent();
            user._component4.Init(user);
            user._component7 = LoadMembership(user._id);
            user._component2 = new JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG();
            user._component2.Init(user);
            user._component5 = new Quantum.Users.Badges.BadgeComponent();
            user._component5.Init(user);
            user._component6 = new POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM.AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK(user);
            user._component11 = new CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.BFDJPJBCNOMHOMKNGEPJIGCOLBOBOBBJNGBE(user);
            user._component8 = new FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI(user);
            user.LLLGFIKMGFPDOHAIIPBHOLGEGFGNPMGADEDK = new JLGNGJEFPIOLDJBJKEAABFPDCFGPEOKHOGPN();
            user.HBOJKFBNCKCDGHLCBOFKLDAGFGNICMMOAPKC = new List<string>();
            user.PGADEFEJJMIOCDCLJDLGIKFNEANDOPJHMJJL = new List<int>();
            user.HHNFEIPAHNPKLNLGNAGLFJELKFNOIAFJNFLM = new List<int>();
            user.NMHGFKDJKKEOHACDHFBKIOJFIKAGGGNGDJIF = new Dictionary<int, int>();
            user.GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE = new Dictionary<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>();
            user.OAMFMAHALEDMDFPLJMDFCGODOECDFCJBGDDB = new ConcurrentDictionary<string, ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN>();
            return user;
        }

        /// <summary>
        /// The user's membership from its user_subscription row (pack, first start, expiry), or
        /// null when it has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA LoadMembership(int userId)
        {
            DataRow row;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `user_subscription` WHERE `user_id` = @id LIMIT 1");
                dbClient.AddParameter("id", userId);
                row = dbClient.GetRow();
            }
            if (row == null)
                return null;
            GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA membership = new GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA();
            membership.FIGJDOIJGJIEHAOKFLGCCKHPPMFLGNLEPDAO = Convert.ToInt32(row["subscription_id"]);
            membership.LFFLCNEADPPEJMCDCDBACBLJPLIDBMCKNFNB = Convert.ToInt32(row["timestamp_first"]);
            membership.GAKLLLMPFJFHPHGGJMBICENKAPKPBJCMMFOH = Convert.ToInt32(row["timestamp_expire"]);
            return membership;
        }
    }
}
