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

        static partial void InitializeGame()
        {
            _game = new PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO();
            _game.StartGameLoop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game GetGame()
        {
            return _game;
        }
    }
}
