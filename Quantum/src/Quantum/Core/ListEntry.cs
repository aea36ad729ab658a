/*
 * Holds one immutable list entry (name, description, target id and enabled flag) and answers two
 * questions about it. AppliesTo tests whether the entry matches a given id, and Serialized renders
 * it as one tab-separated line through ConcatParts.
 */
namespace Quantum.Core {
    using System;
    using System.Runtime.CompilerServices;

    
    public class ListEntry
    {
        private readonly string _name;

        private readonly int _targetId;

        private readonly string _description;

        private readonly bool _enabled;

        
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _name;
            }
        }

        
        public int TargetId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _targetId;
            }
        }

        
        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _description;
            }
        }

        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _enabled;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AppliesTo(int e)
        {
            // A TargetId of 0 acts as a wildcard that matches every id. Otherwise only an exact
            // match counts, so AppliesTo(5) is true for targets 0 and 5 but false for 3.
            return TargetId == 0 || e == TargetId;
        }

        public string Serialized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Convert.ToChar(9) is the tab character. The last column is "1" only when
                // TargetId is positive, so 0 and negative ids both give "0". For example, name
                // "a", description "b" and id 7 give "a\tb\t1". Enabled is not written.
                return (string)ConcatParts(new string[]{Name, Convert.ToChar(9).ToString(), Description, Convert.ToChar(9).ToString(), TargetId > 0 ? "1" : "0"});
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatParts(object e)
        {
            // The argument must be a string array boxed as object, or the cast throws
            // InvalidCastException. string.Concat treats null elements as empty strings.
            return string.Concat((string[])e);
        }
    }
}
