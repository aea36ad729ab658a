using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quantum.Entities;

namespace Quantum.Transport.Example
{
    /// <summary>
    /// Drives <see cref="TeamAgentTransactor"/> on a <see cref="Core"/> against the running server.
    /// Usage: Quantum.Transport.Example.exe address [teamLogin] personLogin password deviceName
    /// (the team login in Cloud mode only).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 4 && args.Length != 5)
            {
                Console.Error.WriteLine("Usage: Quantum.Transport.Example.exe address [teamLogin] personLogin password deviceName");
                return 2;
            }
            try
            {
                return RunAsync(args[0].TrimEnd('/') + "/", args.Length == 5 ? args[1] : null, args[args.Length - 3], args[args.Length - 2], args[args.Length - 1]).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return 1;
            }
        }

        private static async Task<int> RunAsync(string address, string teamLogin, string personLogin, string password, string deviceName)
        {
            var core = (Core)await new Core().StartFlowStackAsync();
            var agent = await core.ConnectAsync(new TeamAgentTransactor(new TeamAgentTransactorParameters { Url = address }));

            ClientPaired paired;
            try
            {
                paired = teamLogin != null
                    ? await agent.PairWithCloudAsync(teamLogin, personLogin, password, deviceName, ClientType.GrindstoneWindowsDesktop)
                    : await agent.PairWithServerAsync(personLogin, password, deviceName, ClientType.GrindstoneWindowsDesktop);
            }
            catch (Exception ex) when (ex.InnerException is ClientErrorException error)
            {
                Console.WriteLine($"Pairing failed: {error.ClientError}");
                return 1;
            }
            Console.WriteLine($"Paired as client {paired.PairedClientId} of person {paired.PersonId}");

            // Pairing leaves the transactor offline; ending that session clears it.
            await agent.EndSessionAsync();
            await agent.StartSessionAsync(false);
            Console.WriteLine("Session started");

            var items = new Dictionary<Guid, Item> { [Guid.NewGuid()] = new Item("Design review"), [Guid.NewGuid()] = new Item("Release notes") };
            await agent.SendChangeSetAsync(new ChangeSet(createOrUpdateItems: items));
            Frame frame;
            while (!items.Keys.All((frame = await core.SnapshotAsync()).Items.ContainsKey))
                await Task.Delay(100);
            Console.WriteLine("Sent two items; the team has them");
            foreach (var item in frame.Items)
                Console.WriteLine($"Item {item.Key}: {item.Value.Name}");
            foreach (var person in frame.People)
                Console.WriteLine($"Person {person.Key}: {person.Value.Name}");

            Console.WriteLine($"Took timing control: {await agent.TryTakeTimingOwnershipAsync()}, holding it: {agent.HasTimingControl}");

            var grantId = Guid.NewGuid();
            await agent.CreateApiAccessGrantAsync(grantId, "Example");
            Console.WriteLine($"Created API access grant {grantId}");
            foreach (var grant in await agent.GetApiAccessGrantsAsync())
                Console.WriteLine($"Grant {grant.Id}: {grant.Name}");

            await agent.EndSessionAsync();
            Console.WriteLine("Session ended");
            return 0;
        }
    }
}
