namespace Quantum.Communication.Packets.Outgoing.GameCenter
{
    /// <summary>
    /// A game's plays (declared nowhere; written from its caller, the playable games request
    /// GetPlayableGamesEvent): the game's id and its daily plays, in the order passed.
    /// </summary>
    public class PlayableGamesComposer : ServerPacket
    {
        public PlayableGamesComposer(int gameId, int dailyPlays) : base((ServerPacketHeader)2666)
        {
            WriteInteger(gameId);
            WriteInteger(dailyPlays);
        }
    }
}
