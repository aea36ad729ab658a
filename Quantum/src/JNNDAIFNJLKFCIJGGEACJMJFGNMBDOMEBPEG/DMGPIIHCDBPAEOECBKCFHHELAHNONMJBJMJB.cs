using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace JNNDAIFNJLKFCIJGGEACJMJFGNMBDOMEBPEG
{
    /// <summary>
    /// The chat manager's word filter: the wordfilter rows (a word, what it is replaced with, and
    /// whether saying it is bannable), loaded when the chat manager is made. Words match anywhere
    /// in a text, ignoring case.
    /// </summary>
    public sealed class DMGPIIHCDBPAEOECBKCFHHELAHNONMJBJMJB
    {
        private readonly List<FilterWord> _words = new List<FilterWord>();

        private sealed class FilterWord
        {
            public string Word;
            public string Replacement;
            public bool Bannable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DMGPIIHCDBPAEOECBKCFHHELAHNONMJBJMJB()
        {
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `word`, `replacement`, `bannable` FROM `wordfilter`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                    _words.Add(new FilterWord { Word = Convert.ToString(row["word"]), Replacement = Convert.ToString(row["replacement"]), Bannable = Convert.ToString(row["bannable"]) == "1" });
            }
        }

        /// <summary>
        /// Whether the message holds a bannable word, and which (null when none).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KPGOMHLCMIBGKOEFNOFGAKLNLPOIEHLBALFB(string message, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, out string word, bool privateMessage)
        {
            foreach (FilterWord filterWord in _words)
            {
                if (filterWord.Bannable && message.IndexOf(filterWord.Word, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    word = filterWord.Word;
                    return true;
                }
            }
            word = null;
            return false;
        }

        /// <summary>
        /// The message with every filtered word replaced by its replacement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string MJGLILAMGNJJLOJFLKMAOAOIJNPIJCCFDKPI(string message)
        {
            foreach (FilterWord filterWord in _words)
            {
                int index;
                while ((index = message.IndexOf(filterWord.Word, StringComparison.OrdinalIgnoreCase)) >= 0)
                    message = message.Substring(0, index) + filterWord.Replacement + message.Substring(index + filterWord.Word.Length);
            }
            return message;
        }

        /// <summary>
        /// Whether the text holds any filtered word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PDFLDDCLPJBNNLPJNANHLPGNBDJBGFIMAJKG(string text, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session)
        {
            foreach (FilterWord filterWord in _words)
                if (text.IndexOf(filterWord.Word, StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Whether the name is itself a filtered word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CDGGBHIEAPDNAOHIFPONJBIGDHEHEDKFHAKL(string name)
        {
            foreach (FilterWord filterWord in _words)
                if (string.Equals(name, filterWord.Word, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }
    }
}
