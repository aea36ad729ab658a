using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Quantum.Entities;
using Quantum.Transport;
using Xunit;

namespace Quantum.Transport.Tests
{
    public class TeamAgentTransactorParametersTests
    {
        [Fact]
        public async Task AnAgentsStateSurvivesTheXmlRoundTrip()
        {
            var agent = new TeamAgentTransactor(new TeamAgentTransactorParameters
            {
                AdminIds = new[] { Guid.NewGuid() },
                LastOnlineFrame = Frame.Empty,
                LastSync = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc),
                MemberPeriodWindow = TimeSpan.FromDays(7),
                MembersCanCreateItems = true,
                PairedClientId = Guid.NewGuid(),
                Url = "http://127.0.0.1:8080/"
            });
            var saved = agent.GetParameters();

            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Async = true }))
            {
                await saved.SerializeAsync(writer);
            }
            var restored = new TeamAgentTransactor(TeamAgentTransactorParameters.Deserialize(XElement.Parse(text.ToString()))).GetParameters();

            Assert.Equal(saved.AdminIds, restored.AdminIds);
            Assert.Equal(saved.LastSync, restored.LastSync);
            Assert.Equal(saved.MemberPeriodWindow, restored.MemberPeriodWindow);
            Assert.True(restored.MembersCanCreateItems);
            Assert.False(restored.MembersCanDeleteItems);
            Assert.Equal(saved.PairedClientId, restored.PairedClientId);
            Assert.Equal(saved.Url, restored.Url);
            Assert.NotNull(restored.LastOnlineFrame);
            Assert.True(saved.LastOnlineFrame.Difference(restored.LastOnlineFrame).IsEmpty);
        }
    }
}
