/*
 * Holds the server_settings table in memory as string pairs and offers typed reads over them. The
 * constructor runs the query once and fills Values from the returned rows. After that, every read
 * and write touches only the dictionary, so later changes in the table are not seen by this
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Quantum.Core
{
    public sealed class ServerSettings {
        private Dictionary<string, string> Values;
        
        public string this[string key] {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (Values.TryGetValue(key, out string res))
                    return res;

                throw new ArgumentOutOfRangeException("No hay configuración de DB de: " + key);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Unlike the Add call in the constructor, this adds or replaces the key, so it
                // never throws when the key already exists.
                Values[key] = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ContainsKey(string key) {
            return Values.ContainsKey(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasValue(string key)
        {
            // A key with an empty value counts for ContainsKey but not here.
            return Values.TryGetValue(key, out string res) && 
                !String.IsNullOrEmpty(res);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetBool(string key) {
            if (!Values.TryGetValue(key, out string res))
                return false;

            // The comparison is exact and case-sensitive: "true" and "1" give true, while "True",
            // "yes" or a missing key give false.
            return String.Equals(res, "true") || res == "1";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetInt(string key, out int value) {
            value = 0;

            if (!Values.TryGetValue(key, out string res))
                return false;

            // int.Parse throws on text that is not a whole number, so once the key exists this
            // returns true or throws, never false.
            value = int.Parse(res);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetInt(string key, int alt)
        {
            if (!Values.TryGetValue(key, out string res))
                return alt;

            // alt covers only a missing key; a value that is present but not numeric still throws
            // from int.Parse.
            return int.Parse(res);
        }

        /// <summary>The setting's value, under the name the obfuscated code calls the indexer by.</summary>
        public string NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(string key) => this[key];

        /// <summary>Sets the kept value of a setting (the row is written by the caller).</summary>
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(string key, string value) => this[key] = value;

        public bool NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(string key, out int value) => TryGetInt(key, out value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerSettings() {
            using (var conn = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK()) {
                conn.IPDNDKKHGDLCAOFIJKBEEEEDBLGKDJCKALOE("SELECT * FROM `server_settings`");

                using (var dt = conn.KAMPFHMAIDBEGJOOCOKEDHOBHHGHOPPPMMMG()) {
                    Values = new Dictionary<string, string>(dt.Rows.Count);
                    
                    foreach (System.Data.DataRow row in dt.Rows) {
                        // The first column is the key and the second the value. A repeated key
                        // makes Add throw, and the constructor fails.
                        Values.Add(row[0].ToString(), row[1].ToString());
                    }
                }
            }
        }
    }
}
