using System;
using System.Threading.Tasks;
using Quantum.Server.Api.Client;
using Quantum.Transport;
using Xunit;

namespace Quantum.Server.Tests
{
    public partial class ServerTests
    {
        [Fact]
        public async Task WithoutLicenceASecondDeviceOfAPersonIsRefusedASeatThroughTheClient()
        {
            var plexus = Host.Current.FlowStacksManager;
            var teamId = Guid.NewGuid();

            await plexus.PostTeamAsync(teamId, new Team { Login = "wayne", Name = "Wayne" });
            await plexus.PostUserAsync(teamId, Guid.NewGuid(), new User { Login = "bruce", Name = "Bruce", Password = "secret", IsEnabled = true, IsAdmin = true });

            var core = (Quantum.Transport.Core)await new Quantum.Transport.Core().StartFlowStackAsync();
            var otherCore = (Quantum.Transport.Core)await new Quantum.Transport.Core().StartFlowStackAsync();
            var laptop = await core.ConnectAsync(new TeamAgentTransactor(new TeamAgentTransactorParameters { Url = "http://127.0.0.1:8734/" }));
            var phone = await otherCore.ConnectAsync(new TeamAgentTransactor(new TeamAgentTransactorParameters { Url = "http://127.0.0.1:8734/" }));
            await laptop.PairWithCloudAsync("wayne", "bruce", "secret", "Laptop", ClientType.GrindstoneWindowsDesktop);
            await phone.PairWithCloudAsync("wayne", "bruce", "secret", "Phone", ClientType.GrindstoneWindowsDesktop);

            // Pairing leaves each transactor offline; ending that session clears it.
            await laptop.EndSessionAsync();
            await laptop.StartSessionAsync(false);
            await phone.EndSessionAsync();

            var failure = await Assert.ThrowsAsync<Exception>(() => phone.StartSessionAsync(false));
            Assert.Equal(ClientError.MaximumPeopleOnline, ((ClientErrorException)failure.InnerException).ClientError);
            await laptop.EndSessionAsync();
        }
    }
}
