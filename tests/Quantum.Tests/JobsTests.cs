using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Quantum;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>The P5 job families through the running server: its listener on 30140 and its game.</summary>
    public class JobsTests
    {
        private const int Port = 30140;

        private static int Scalar(string sql, params object[] values)
        {
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.SetQuery(sql);
                for (int i = 0; i < values.Length; i++)
                    db.AddParameter("p" + i, values[i]);
                return db.GetInteger();
            }
        }

        private static void Run(string sql, params object[] values)
        {
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.SetQuery(sql);
                for (int i = 0; i < values.Length; i++)
                    db.AddParameter("p" + i, values[i]);
                db.RunQuery();
            }
        }

        /// <summary>A user of the given rank with a login ticket; its id.</summary>
        private static int User(string name, int rank)
        {
            Run("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = @p0", name);
            Run("INSERT INTO `users` (`username`, `rank`) VALUES (@p0, @p1)", name, rank);
            int id = Scalar("SELECT `id` FROM `users` WHERE `username` = @p0", name);
            Run("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (@p0, @p1)", id, name);
            return id;
        }

        /// <summary>Logs the user in with its ticket over TCP (the login event 4001); its session.</summary>
        private static JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN LogIn(GameTestClient client, string name, int id)
        {
            client.Send(4001, name);
            INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = QuantumEnvironment.GetClientManager();
            for (int i = 0; i < 50 && clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(id) == null; i++)
                Thread.Sleep(100);
            return clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(id);
        }

        private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public void AModeratorPicksARaisedTicketAndAUserWithoutTheRightCannot()
        {
            TestDatabase();
            Run("REPLACE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('mod_tool', 5)");
            string modName = Unique("mod"), userName = Unique("usr"), message = Unique("ticket ");
            int modId = User(modName, 5), userId = User(userName, 1);
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();

            game.GetModerationManager().HGENBFGMJGAIHGOCMOHHOADBBJCFMILNEGPN(null, 1, 2, userId, message, new List<Tuple<int, string>> { Tuple.Create(userId, "hello") });
            int ticketId = Scalar("SELECT `id` FROM `moderation_tickets` WHERE `message` = @p0 AND `status` = 'open' AND `chats` = @p1", message, userId + ": hello");

            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var user = new GameTestClient(Port))
                using (var moderator = new GameTestClient(Port))
                {
                    Assert.NotNull(LogIn(user, userName, userId));
                    user.Send(4006, 0, ticketId);
                    Assert.NotNull(LogIn(moderator, modName, modId));
                    moderator.Send(4006, 0, ticketId);
                    for (int i = 0; i < 50 && Scalar("SELECT `moderator_id` FROM `moderation_tickets` WHERE `id` = @p0", ticketId) == 0; i++)
                        Thread.Sleep(100);
                }
            }
            finally
            {
                connections.Destroy();
            }

            Assert.Equal(modId, Scalar("SELECT `moderator_id` FROM `moderation_tickets` WHERE `id` = @p0 AND `status` = 'picked'", ticketId));
        }

        [Fact]
        public void AnAchievementProgressesThroughItsLevelsAndIsWrittenOnTheGameLoopsPass()
        {
            TestDatabase();
            string code = Unique("ACH_Jobs"), name = Unique("ach");
            int achievementId = new Random().Next(100000, int.MaxValue);
            Run("INSERT INTO `achievements` (`id`, `group_name`, `level`, `progress_needed`) VALUES (@p0, @p1, 1, 2), (@p0, @p1, 2, 5)", achievementId, code);
            int userId = User(name, 1);
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();

            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var client = new GameTestClient(Port))
                {
                    JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session = LogIn(client, name, userId);
                    Assert.True(game.GetAchievementManager().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(session, code, 3, false));
                    Assert.False(game.GetAchievementManager().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(session, code + "x", 3, false));
                    Assert.Equal(0, Scalar("SELECT COUNT(*) FROM `user_achievements` WHERE `user_id` = @p0", userId));

                    game.GetAchievementManager().FBFDPODBKOOCFNBMCGEOJACHCKIJACHNIOJO(false);
                }
            }
            finally
            {
                connections.Destroy();
            }

            Assert.Equal(1, Scalar("SELECT `level` FROM `user_achievements` WHERE `user_id` = @p0 AND `group` = @p1", userId, code));
            Assert.Equal(3, Scalar("SELECT `progress` FROM `user_achievements` WHERE `user_id` = @p0 AND `group` = @p1", userId, code));
        }

        [Fact]
        public void StopTypedAtThePromptShutsTheServerDown()
        {
            // The server as it is run: its build output in a directory of its own, whose settings
            // listen on this class's port, with a terminal for its prompt (the prompt reads keys).
            string bin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(JobsTests).Assembly.Location), "../../../../Quantum/bin/Debug"));
            string dir = Path.Combine(Path.GetTempPath(), Unique("quantum"));
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dir + file.Substring(bin.Length)));
                File.Copy(file, dir + file.Substring(bin.Length));
            }
            File.WriteAllLines(Path.Combine(dir, "Settings", "config.ini"), File.ReadAllLines(Path.Combine(bin, "Settings", "config.ini"))
                .Select(l => l.Replace("game.tcp.port=30000", "game.tcp.port=" + Port).Replace("html5.port=30001", "html5.port=" + (Port + 1))));

            var start = new ProcessStartInfo("script", "-qfec \"mono Quantum.exe\" /dev/null")
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            var output = new System.Text.StringBuilder();
            using (Process server = Process.Start(start))
            {
                server.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
                server.BeginOutputReadLine();
                Func<string, bool> seen = text => { lock (output) return output.ToString().Contains(text); };
                for (int i = 0; i < 300 && !seen("Quantum has started"); i++)
                    Thread.Sleep(100);
                foreach (string keys in new[] { "\r", "stop\r" })
                {
                    Assert.False(server.HasExited, output.ToString());
                    server.StandardInput.Write(keys);
                    server.StandardInput.Flush();
                    Thread.Sleep(500);
                }
                bool exited = server.WaitForExit(30000);
                if (!exited)
                    server.Kill();

                Assert.True(exited && seen("Quantum has shut down."), output.ToString());
                Assert.Equal(0, server.ExitCode);
            }
            Directory.Delete(dir, true);
        }
    }
}
