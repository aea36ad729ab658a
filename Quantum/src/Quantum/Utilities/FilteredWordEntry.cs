/*
 * Holds one filter entry: a word, its replacement text, and two flags, IsStrict and IsBannable.
 * Each value sits in a private field behind a get-only property, so code outside the class can
 * read an entry but not change it.
 */
using Quantum.Utilities;
using Quantum.Core;

namespace Quantum.Utilities
{
    internal sealed class FilteredWordEntry
    {

        private string _word;

        public string Word
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _word; }
        }

        private string _replacement;

        public string Replacement
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _replacement; }
        }

        private bool _isStrict;

        public bool IsStrict
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _isStrict; }
        }

        private bool _isBannable;

        public bool IsBannable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _isBannable; }
        }

        /// <summary>
        /// Has no effect of its own beyond calling RuntimeGuard.Touch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureRuntime()
        {
            RuntimeGuard.Touch();
        }

        /// <summary>
        /// AlwaysTrue and AlwaysFalse take no input and return fixed values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() { return false; }
    }
}
