/*
 * Loads a key=value text file into a dictionary once, at construction, and answers lookups by
 * building a key from the instance's profile. Because the whole file is read up front, lookups
 * never touch the disk. GetValue throws when a key is absent, and GetValueOrDefault turns any
 * failure of GetValue into the caller's fallback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

using log4net;

namespace Quantum.Core {
    public sealed class ConfigurationData {
        public static string KeyFormat = "profile.{0}.{1}";
        public static string Profile = string.Empty;
        private static readonly ILog Log = LogManager.GetLogger("Quantum.Core.ConfigurationData");
        public Dictionary<string, string> Data;
        private readonly string InstanceProfile;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConfigurationData(string profile, string file_path, bool may_not_exist = false) {
            Data = new Dictionary<string, string>(30);

            // Profile is static and holds the newest instance's profile; each instance's lookups
            // use its own profile.
            Profile = profile;
            InstanceProfile = profile;

            if (!File.Exists(file_path)) {
                // With may_not_exist set, a missing file leaves Data empty, so every GetValue
                // throws and every GetValueOrDefault returns its default.
                if (may_not_exist) return;
                throw new ArgumentException("Error al encontrar el archivo de configuracion '" + file_path + "'.");

            }

            try {
                using (var sr = new StreamReader(file_path)) {
 
                    string line = "";
                    while ((line = sr.ReadLine()) != null) {
                        if (line.Length < 1) {
                            continue;
                        }
 
                        if (line.StartsWith("#")) {
                            continue;
                        }
 
                        int idx = line.IndexOf('=');

                        if (idx == -1) {
                            continue;
                        }

                        // The split is at the first '=', so later '=' stay in the value, and
                        // nothing is trimmed: "profile.dev.port = 80" stores key "profile.dev.port
                        // " and value " 80".
                        var name = line.Substring(0, idx);
                        var value = line.Substring(idx + 1);

                        // Add throws on a repeated name, and the catch below rethrows it as
                        // ArgumentException, so one duplicate key fails the whole load.
                        Data.Add(name, value);
                    }
                }
            } catch (Exception ex) {
                throw new ArgumentException("No se pudo leer el archivo de configuracion: " + ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetValue(string key) {
            // With profile "dev" and key "port", the lookup key is "profile.dev.port". KeyFormat
            // is public and static, so changing it changes every instance's lookups.
            if (!Data.TryGetValue(String.Format(KeyFormat, InstanceProfile, key), out string value)) {
                throw new IndexOutOfRangeException(key + " in " + InstanceProfile + " profile is not found.");
            }

            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetValueOrDefault(string key, string def) {
            try {
                return GetValue(key);
            } catch {
                return def;
            }
        }
    }
}
