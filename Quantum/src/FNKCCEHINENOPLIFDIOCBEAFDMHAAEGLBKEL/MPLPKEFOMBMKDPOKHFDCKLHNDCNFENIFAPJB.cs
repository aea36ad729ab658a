using System.Threading;

namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    /// <summary>
    /// A game's ticker: once started it runs its game's Update every tick until it is stopped; a
    /// player's client let go by its user is handed to the game as a player who left.
    /// </summary>
    public class MPLPKEFOMBMKDPOKHFDCKLHNDCNFENIFAPJB
    {
        // The pace the game manager cycles its games at.
        private const int TickInterval = 25;

        private readonly EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA _game;
        private Timer _timer;

        public MPLPKEFOMBMKDPOKHFDCKLHNDCNFENIFAPJB(EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA game)
        {
            _game = game;
        }

        /// <summary>
        /// Starts ticking.
        /// </summary>
        public void ENEIFMPOBPKINIOLPBCPDFALADELGFHOEPFN()
        {
            // One tick at a time: the next is armed when the last has run.
            _timer = new Timer(OnTick, null, TickInterval, Timeout.Infinite);
        }

        /// <summary>
        /// Stops ticking.
        /// </summary>
        public void JLAIHIKMADILBBFLJIJJDLJCLANDEBGDAPEO()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        /// <summary>
        /// The client's player has left the game.
        /// </summary>
        public void OHLGHCCFEICMNGMMNFMFJAODJNAIJENDIHBO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client)
        {
            _game.OnPlayerLeft(client);
        }

        private void OnTick(object state)
        {
            try
            {
                _game.Update();
            }
            catch (System.Exception ex)
            {
                _game.LogError("Error in game update: " + ex);
            }
            Timer timer = _timer;
            if (timer != null)
            {
                try
                {
                    timer.Change(TickInterval, Timeout.Infinite);
                }
                catch (System.ObjectDisposedException)
                {
                    // Stopped while this tick ran.
                }
            }
        }
    }
}
