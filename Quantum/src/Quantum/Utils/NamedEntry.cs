namespace Quantum.Utils
{
    public struct NamedEntry
    {
        public readonly int Id;
        public readonly int GroupId;
        public readonly string Name;
        public readonly string Value;
        public readonly int Position;

        /// <summary>
        /// All fields are readonly, so values are fixed at construction. A default(NamedEntry) or
        /// array element skips this constructor and the call below, leaving zeros and null strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NamedEntry(int id, int groupId, string name, string value, int position)
        {
            Id = id;

            Name = name;
            Value = value;
            GroupId = groupId;
            Position = position;

            // Runs once per constructed entry, after every field is set.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
