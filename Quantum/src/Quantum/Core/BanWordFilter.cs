/*
 * Rates a piece of text against a table of banned words, each tagged with a BannedWordType, and
 * returns a numeric severity from 0 to 4. GetBanLevel lowercases the text, scans the table for the
 * first key found as a substring, and turns that key's type into a number through GetLevel and
 * MapLevel.
 */
using Quantum.Utilities;
using Quantum.Core;
using System;
using System.Collections.Generic;

namespace Quantum.Core
{
    public sealed class BanWordFilter
    {

        /// <summary>
        /// Keys are looked up as substrings of lowercased text with an ordinal Contains, so a key
        /// holding uppercase letters will not match.
        /// </summary>
        private readonly Dictionary<string, BannedWordType> _bannedWords;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetBanLevel(string text)
        {
            // A null text throws NullReferenceException inside ToLowerText, because ToLower is
            // called on the null string.
            text = (string)BanWordFilter.ToLowerText(text);

            // The first key found wins and the loop stops, even if a later key carries a higher
            // level; which key comes first follows the dictionary's enumeration order. Returns 0
            // when no key is found, including for empty text.
            foreach (string word in _bannedWords.Keys)
            {
                if (!text.Contains(word))
                {
                    continue;
                }

                return BanWordFilter.GetLevel(_bannedWords[word]);
            }

            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int MapLevel(BannedWordType type)
        {
            // Any type outside these four cases maps to 0, the same level as text with no match.
            switch (type)
            {
                case BannedWordType.Warn:
                    return 1;
                case BannedWordType.Mute:
                    return 2;
                case BannedWordType.Kick:
                    return 3;
                case BannedWordType.Ban:
                    return 4;
                default:
                    return 0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object value) { return ((string)value).ToLower(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLevel(BannedWordType type) { return BanWordFilter.MapLevel(type); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() { return false; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureRuntime()
        {
            RuntimeGuard.Touch();
        }
    }
}
