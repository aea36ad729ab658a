/*
 * Masks listed words in text with asterisks and checks whether text contains any of them. Each
 * entry in Words is turned by BuildPattern into a regular expression bounded by word breaks, with
 * "*" as any run of characters and "?" as one character. Filter runs every pattern in turn over
 * the growing result, and MaskMatch swaps each match for asterisks of the same length.
 * ContainsFilteredWord does the same work but stops at the first pattern that changes the text.
 * Matching ignores case and uses the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Quantum.Utilities;
using Quantum.Core;

namespace Quantum.Utilities
{
    public class WordFilter
    {

        private System.Collections.Generic.IList<string> _words;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WordFilter(System.Collections.Generic.IEnumerable<string> words = null)
        {
            RuntimeGuard.Touch();

            // The list is copied, so later changes to the caller's sequence do not reach the
            // filter; null gives an empty list. The Words setter, by contrast, stores the given
            // list as is.
            Words = words == null ? new System.Collections.Generic.List<string>() : new System.Collections.Generic.List<string>(words);
        }

        public System.Collections.Generic.IList<string> Words
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _words; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _words = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Filter(string text)
        {
            // Null, empty and whitespace-only text comes back unchanged.
            if (string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            string result = text;
            // Each pattern runs on the output of the one before. Example: Words {"bad*"} turns
            // "badly done" into "***** done", as the lazy ".*?" grows until it reaches the word
            // break after "badly". A null entry makes Regex.Escape throw ArgumentNullException.
            foreach (string word in Words)
            {
                string pattern = WordFilter.BuildPattern(word);
                result = System.Text.RegularExpressions.Regex.Replace(result, pattern, new System.Text.RegularExpressions.MatchEvaluator(WordFilter.MaskMatch), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ContainsFilteredWord(string text)
        {
            if (WordFilter.IsBlank(text))
            {
                return false;
            }

            string result = text;
            foreach (string word in Words)
            {
                string pattern = WordFilter.BuildPattern(word);
                result = (string)WordFilter.ReplacePattern((object)result, (object)pattern, (object)new System.Text.RegularExpressions.MatchEvaluator(WordFilter.MaskMatch), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                // The result is compared with the original text, so a match only counts if masking
                // changes characters; a match made only of asterisks masks to itself and is not
                // counted.
                if (result != text)
                {
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string MaskMatch(System.Text.RegularExpressions.Group group)
        {
            return new string('*', ((string)WordFilter.GetCaptureValue(WordFilter.GetCapture(WordFilter.GetCaptures((object)group), 0))).Length);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string BuildPattern(string word)
        {
            // Regex.Escape turns "*" into "\*" and "?" into "\?", which the next two lines
            // recognise as wildcards; every other character stays literal. Example: "b?d" ends as
            // "\bb.d\b".
            string pattern = (string)WordFilter.EscapePattern((object)word);
            // Lazy, so a wildcard in the middle or at the end takes as few characters as the
            // following text and the closing "\b" allow; it can still cross spaces, since "."
            // matches any character except a newline.
            pattern = pattern.Replace("\\*", ".*?");
            pattern = pattern.Replace("\\?", ".");
            // A leading wildcard is swapped for the "\w*?" prefix. For example "*ing" becomes
            // "\b\w*?ing\b", so the match covers the one word ending in "ing" rather than
            // stretching back over earlier text.
            if (WordFilter.StartsWithText((object)pattern, (object)".*?", System.StringComparison.Ordinal))
            {
                pattern = pattern.Substring(3);
                pattern = (string)WordFilter.Join((object)"\\w*?", (object)pattern);
            }
            // The word breaks keep a plain entry from matching inside a longer word: "\bbad\b"
            // does not match the "bad" in "badge".
            pattern = (string)WordFilter.Join((object)"\\b", (object)pattern, (object)"\\b");

            return pattern;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value) { ((System.IDisposable)value).Dispose(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() { return false; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBlank(object value) { return string.IsNullOrWhiteSpace((string)value); }

        /// <summary>
        /// These helpers cast their object arguments back to the expected types, so passing
        /// anything else throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplacePattern(object input, object pattern, object evaluator, System.Text.RegularExpressions.RegexOptions options) { return System.Text.RegularExpressions.Regex.Replace((string)input, (string)pattern, (System.Text.RegularExpressions.MatchEvaluator)evaluator, options); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCaptures(object group) { return ((System.Text.RegularExpressions.Group)group).Captures; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCapture(object captures, int index) { return ((System.Text.RegularExpressions.CaptureCollection)captures)[index]; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCaptureValue(object capture) { return ((System.Text.RegularExpressions.Capture)capture).Value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object EscapePattern(object value) { return System.Text.RegularExpressions.Regex.Escape((string)value); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object value, object prefix, System.StringComparison comparison) { return ((string)value).StartsWith((string)prefix, comparison); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Join(object first, object second) { return string.Concat((string)first, (string)second); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Join(object first, object second, object third) { return string.Concat((string)first, (string)second, (string)third); }
    }
}
