using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF
{
    /// <summary>
    /// The texts (the game's module 22): display texts under their keys, such as a game center
    /// game's name ("gamecenter.&lt;game&gt;.name") or a hand item's ("handitem&lt;id&gt;"), loaded once
    /// from the texts table when the game builds its modules.
    /// </summary>
    public sealed class AKGMFFJCEIFENPHPKNJDAPOCLEFLFHOLIMJA
    {
        private readonly Dictionary<string, string> _texts;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AKGMFFJCEIFENPHPKNJDAPOCLEFLFHOLIMJA()
        {
            _texts = new Dictionary<string, string>();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `key`, `value` FROM `server_texts`");
                foreach (DataRow row in dbClient.GetTable().Rows)
                    _texts[Convert.ToString(row["key"])] = Convert.ToString(row["value"]);
            }
        }

        /// <summary>
        /// The text under the key; a key the table doesn't hold comes back as itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NGDLLCNNGFNBDOAPOBEDJJHDLMLKAIPHNGMG(string key)
        {
            return _texts.TryGetValue(key, out string text) ? text : key;
        }
    }
}
