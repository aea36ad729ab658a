using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>The jukebox's playlist request (4034) in real packets on the game port.</summary>
    public class JukeboxPlaylistTests
    {
        private const int Port = 31200;

        [Fact]
        public void ThePlaylistIsSentWhileTheJukeboxIsStopped()
        {
            InRoom(Port, "e_jukebox", (owner, ownerId, visitor, visitorId, room) =>
            {
                // Nothing plays, yet the request answers with the (empty) playlist (2202).
                Assert.False(room.IKEJGEPPMEGDEKLEEKPKPLLJLIJEHHJMANGE().IsPlaying());
                owner.Send(4034);
                GameTestClient.Packet playlist = ReceiveUntil(owner, 2202);
                Assert.Equal(10, playlist.ReadInt());
                Assert.Equal(0, playlist.ReadInt());
            });
        }
    }
}
