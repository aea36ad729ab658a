using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM
{
    /// <summary>
    /// The pets' lines (the chat manager's pet texts): per key (such as "pet.respected"), the
    /// lines a pet may say, from pet_locale, whose responses column separates lines with '|'.
    /// </summary>
    public sealed class PetLocale
    {
        private readonly Dictionary<string, string[]> _values = new Dictionary<string, string[]>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PetLocale()
        {
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `key`, `responses` FROM `pet_locale`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                    _values[Convert.ToString(row["key"])] = Convert.ToString(row["responses"]).Split('|');
            }
        }

        /// <summary>
        /// The lines under the key; none for a key the table doesn't hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] GHONMMDAKILNFMPDLBBCGLPHPNHKEFKNCBDG(string key)
        {
            return _values.TryGetValue(key, out string[] values) ? values : new string[0];
        }
    }
}
