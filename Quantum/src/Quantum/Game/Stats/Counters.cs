/*
 * Four integer counters, each starting at zero, with a constructor that first calls
 * RuntimeGuard.Initialize.
 */
using System.Runtime.CompilerServices;
using Quantum.Runtime;

namespace Quantum.Game.Stats {
    public class Counters {
        public int FirstValue = 0;
        public int SecondValue = 0;
        public int ThirdValue = 0;
        public int FourthValue = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Counters() {
            RuntimeGuard.Initialize();
        }
    }
}
