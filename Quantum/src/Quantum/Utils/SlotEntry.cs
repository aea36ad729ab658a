namespace Quantum.Utils
{
    public struct SlotEntry
    {
        public readonly int Id;
        public readonly int ParentId;
        public readonly int X;
        public readonly int Y;
        public readonly string Label;
        public readonly int Position;

        /// <summary>
        /// default(SlotEntry) and new array slots bypass this constructor, so NotifyCreated never
        /// runs for them and Label stays null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SlotEntry(int id, int parentId, int x, int y, string label, int position)
        {
            Id = id;

            ParentId = parentId;

            X = x;
            Y = y;
            Label = label;
            Position = position;

            // Static call, made only after all six readonly fields are assigned, so one entry
            // means one notification.
            NotifyCreated();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void NotifyCreated()
        {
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
