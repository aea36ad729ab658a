using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM
{
    /// <summary>
    /// A room's filtered words (declared nowhere; written from its callers: the word filter
    /// handler GKHJCO….OBBEEJ… adds and removes a word, the room entry asks whether it holds one,
    /// the filter list GJCCKJ….EIOCNN… lists them).
    /// Words compare without regard to case; the list lives as long as the loaded room.
    /// </summary>
    public class OKCBFHCMGLJEPILMCEECOBMHEPJMFHBJIIMF
    {
        private readonly HashSet<string> _words = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Adds the word; false when the room already filters it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OKDPPMLPEICOGHMBKFJAKIJKKDKICCKPMHKD(string word)
        {
            lock (_words)
                return _words.Add(word);
        }

        /// <summary>Removes the word; false when the room doesn't filter it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GEKLMCMJIHIGGKAFMDDGKIMIFCCGDJGGOLGK(string word)
        {
            lock (_words)
                return _words.Remove(word);
        }

        /// <summary>The words, as a list of their own (the filter list GJCCKJ….EIOCNN… writes).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> Words()
        {
            lock (_words)
                return new List<string>(_words);
        }

        /// <summary>Whether the room filters the word.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IELEDEMELHDFNNOMHEOEAHAOADMCBGGJILEE(string word)
        {
            lock (_words)
                return _words.Contains(word);
        }
    }
}
