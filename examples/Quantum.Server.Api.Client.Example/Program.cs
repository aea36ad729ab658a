using System;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Quantum.Server.Api.Client.Example
{
    /// <summary>
    /// Drives the server's team management API through <see cref="Teams"/>.
    /// Usage: Quantum.Server.Api.Client.Example.exe [baseAddress] [managementToken]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var baseAddress = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["BaseAddress"];
            var managementToken = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["ManagementToken"];

            try
            {
                RunAsync(new Uri(baseAddress.TrimEnd('/') + "/"), Guid.Parse(managementToken)).GetAwaiter().GetResult();
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return 1;
            }
        }

        private static async Task RunAsync(Uri baseAddress, Guid managementToken)
        {
            using (var client = new HttpClient { BaseAddress = baseAddress })
            {
                var teams = new Teams(client) { ManagementToken = managementToken };

                // Logins must be unique on the server, so each run picks new ones.
                var run = Guid.NewGuid().ToString("N").Substring(0, 8);
                var teamAId = Guid.NewGuid();
                var teamBId = Guid.NewGuid();

                await teams.PostTeamAsync(teamAId, new Team { Login = $"alpha-{run}", Name = "Alpha" });
                await teams.PostTeamAsync(teamBId, new Team { Login = $"beta-{run}", Name = "Beta" });
                Console.WriteLine($"Created teams {teamAId} and {teamBId}");

                foreach (var team in await teams.GetTeamsAsync())
                    Console.WriteLine($"Team {team.Key}: login {team.Value.Login}, name {team.Value.Name}");

                var userId = Guid.NewGuid();
                await teams.PostUserAsync(teamAId, userId, new User { IsAdmin = true, IsEnabled = true, Login = "ann", Name = "Ann", Password = "secret" });
                foreach (var user in await teams.GetUsersAsync(teamAId))
                    Console.WriteLine($"User {user.Key} of Alpha: login {user.Value.Login}, name {user.Value.Name}, admin {user.Value.IsAdmin}, enabled {user.Value.IsEnabled}");

                await teams.DisableTeamAsync(teamBId, "Subscription expired");
                Console.WriteLine($"Disabled Beta, reason read back: \"{await teams.GetTeamDisabledReasonAsync(teamBId)}\"");
                await teams.EnableTeamAsync(teamBId);
                Console.WriteLine($"Enabled Beta, reason read back: {await teams.GetTeamDisabledReasonAsync(teamBId) ?? "(none)"}");

                var usage = await teams.GetTeamsUsageAsync(new[] { teamAId, teamBId }, DateTime.UtcNow.AddDays(-30), DateTime.UtcNow.AddDays(1));
                Console.WriteLine("Usage over the last 30 days: " + string.Join(", ", usage.Select(u => $"{u.Key} = {u.Value}")));

                await teams.UnloadTeamAsync(teamAId);
                Console.WriteLine("Unloaded Alpha");

                try
                {
                    await teams.PostTeamAsync(Guid.NewGuid(), new Team { Login = $"alpha-{run}", Name = "Alpha again" });
                    Console.WriteLine("A second team with Alpha's login was accepted");
                }
                catch (ConflictingLoginException)
                {
                    Console.WriteLine($"A second team with login alpha-{run} raised ConflictingLoginException");
                }
            }
        }
    }
}
