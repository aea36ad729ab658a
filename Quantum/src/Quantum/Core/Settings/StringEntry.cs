/*
 * Holds one setting as a read-only key, value and description.
 */
namespace Quantum.Core.Settings
{
    using System.Runtime.CompilerServices;

    public class StringEntry
    {
        public readonly string Key;
        public readonly string Value;
        public readonly string Description;
    }
}
