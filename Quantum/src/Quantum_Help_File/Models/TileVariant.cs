/*
 * Pairs a name with an integer value for one item variant.
 */
using Quantum.Runtime;

namespace Quantum_Help_File.Models
{
    public class TileVariant
    {
        public int Value;
        public string Name;

        internal static void Register()
        {
            Bootstrap.Initialize();
        }
    }
}
