/*
 * Holds two values of any types in a read-only pair whose equality, hash code and text are all
 * built from both parts, so pairs compare by content, for example as dictionary keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Quantum.Utilities
{
    internal sealed class PartTypePair<TPart, TType>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TPart _part;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TType _type;
        public TPart Part
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _part;
            }
        }
        public TType Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _type;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerHidden]
        public PartTypePair(TPart part, TType type)
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            _part = part;
            _type = type;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerHidden]
        public override bool Equals(object obj)
        {
            // Gives null for a null argument and for any other type, and both cases return false.
            PartTypePair<TPart, TType> other = obj as PartTypePair<TPart, TType>;
            if (other == null)
            {
                return false;
            }
            // The default comparers treat two null parts as equal.
            if (!EqualityComparer<TPart>.Default.Equals(_part, other._part))
            {
                return false;
            }
            return EqualityComparer<TType>.Default.Equals(_type, other._type);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerHidden]
        public override int GetHashCode()
        {
            // The first hash is multiplied before the second is added, so swapping the two values
            // usually changes the result.
            return (unchecked(-1765291569 * -1521134295) + EqualityComparer<TPart>.Default.GetHashCode(_part)) * -1521134295 + EqualityComparer<TType>.Default.GetHashCode(_type);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerHidden]
        public override string ToString()
        {
            // A null part prints as empty, e.g. { Part = 3, Type = }.
            return string.Format(null, "{{ Part = {0}, Type = {1} }}", new object[2] { _part?.ToString(), _type?.ToString() });
        }
    }
}
