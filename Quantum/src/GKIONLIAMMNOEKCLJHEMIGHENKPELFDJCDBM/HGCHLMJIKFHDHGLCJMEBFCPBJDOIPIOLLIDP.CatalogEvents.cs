namespace GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM
{
    public partial class HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP
    {
        /// <summary>
        /// The game's plays a day, as the playable games request sends them (declared nowhere;
        /// nothing counts them, so 0).
        /// </summary>
        public int DailyPlays;

        public int GetDailyPlays() => DailyPlays;
    }
}
