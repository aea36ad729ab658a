using System.Runtime.CompilerServices;

namespace GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM
{
    /// <summary>
    /// A game of the game center under the names the rankings, the games and the game lists use:
    /// P5's GameCenterGame, with the week its ranking was last reset (games_config.last_reset,
    /// "year/week").
    /// </summary>
    public partial class HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP : Quantum.Games.GameCenterGame
    {
        private string _week;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int JOFIBHACHCBLINIFDPNPAOACIGBJAHGJOEGI() => GetId();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ANJLCIEPPIMMLLMPLEOGMPMCEEGFFGEMHCLA() => GetName();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string JPPBKOKCJKMPONFGJGODFBKFEPOCGBJODEPA() => GetColourOne();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BODPODEIIBFNHILNIPCNHBNDHPFJIMBEAJCO() => GetColourTwo();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string HDGALGIGCOEGPGICPDJBLODEOKELKPIEGBCF() => GetResourcePath();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string LGINIIJGDOHOIPBMNHJNDOKHBPKEKMHBAEMF() => GetStringThree();

        /// <summary>
        /// Whether the game is on; only games that are on are ranked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ENFBHPOOEKPBOEFMALIENKBKKPMOMGMJGGIB() => IsEnabled();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BKFIOHHMNAEACOLIANFDFIJAEBNAOMEEDAON() => _week;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GAEPNAMJBHJKBDCOPCPBPALLPJPIDCJJJPOO(string week) => _week = week;

        /// <summary>
        /// A game of this kind ended: its launch counters count it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CHJPJOIONLCKINKMOMCDOALPEPOPGIACGGMO() => RegisterRequest();
    }
}
