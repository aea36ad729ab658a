using System.Runtime.CompilerServices;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;

namespace Quantum
{
    /// <summary>
    /// The environment's game: created by Initialize once the packet and client managers exist,
    /// with its loop started before the listeners open.
    /// </summary>
    public partial class QuantumEnvironment
    {
        private static EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game _game;
        private static AEPLBLPBMJLHHIBAFFAKACENEJBOJCPAMMOL.NOCLCNLMBOOCPNDADCCJFBDFMPMLBKGELLGB _cleanup;

        static partial void InitializeGame()
        {
            _game = new PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO();
            _game.StartGameLoop();
            // The periodic clean-up (kept users, idle rooms, dead clients), every 90 minutes.
            _cleanup = new AEPLBLPBMJLHHIBAFFAKACENEJBOJCPAMMOL.NOCLCNLMBOOCPNDADCCJFBDFMPMLBKGELLGB();
            _cleanup.INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game GetGame()
        {
            return _game;
        }
    }
}
