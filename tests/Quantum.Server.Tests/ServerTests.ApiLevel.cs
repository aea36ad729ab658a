using System;
using System.Threading.Tasks;
using Quantum.Transport;
using Xunit;

namespace Quantum.Server.Tests
{
    public partial class ServerTests
    {
        [Fact]
        public async Task WithoutLicenceASecondDeviceOfAPersonIsRefusedASeatThroughTheClient()
        {
            await TeamAsync("wayne", "bruce");
            var (_, laptop) = await PairedAsync("wayne", "bruce", "Laptop");
            var (_, phone) = await PairedAsync("wayne", "bruce", "Phone");
            await laptop.StartSessionAsync(false);

            var failure = await Assert.ThrowsAsync<Exception>(() => phone.StartSessionAsync(false));
            Assert.Equal(ClientError.MaximumPeopleOnline, ((ClientErrorException)failure.InnerException).ClientError);
            await laptop.EndSessionAsync();
        }
    }
}
