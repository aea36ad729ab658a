namespace Quantum.Habbo.Commands.Items
{
    /// <summary>
    /// A high score (declared nowhere; written from its caller, the high score interactor
    /// HighScore, which passes the score read from the item's state text).
    /// </summary>
    public class HighscoreComposer : ServerPacket
    {
        public HighscoreComposer(string score) : base((ServerPacketHeader)2665)
        {
            WriteString(score);
        }
    }
}
