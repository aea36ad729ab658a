namespace Quantum.Communication.Packets.Outgoing.GameCenter
{
    /// <summary>
    /// A user's account status in a game (declared nowhere; written from its caller, the playable
    /// games request GetPlayableGamesEvent, which passes the game's id).
    /// </summary>
    public class GameAccountStatusComposer : ServerPacket
    {
        public GameAccountStatusComposer(int gameId) : base((ServerPacketHeader)2667)
        {
            WriteInteger(gameId);
        }
    }
}
