/*
 * Loads avatar figure data from an XML file and uses it to check and repair look strings. A look
 * is a dot-separated list of parts, each shaped like type-id-color, such as "hd-180-7". Init fills
 * two lookup tables: one keyed by set type and then set id, and one keyed by palette id and then
 * color id. ValidateLook, GetChangedParts and GetColor read those tables. Until Init runs they are
 * empty, so every gender lookup yields "U" and every default part comes out as "type-0-1".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Quantum.Core.Avatar
{
    public class FigureDataManager
    {
        /// <summary>
        /// Maps a set type such as "hd" to its sets, keyed by the id attribute.
        /// </summary>
        private Dictionary<string, Dictionary<string, FigureSet>> _setTypes;
        /// <summary>
        /// Maps a palette id to its colors, keyed by color id, holding each color element's text.
        /// </summary>
        private Dictionary<int, Dictionary<int, string>> _palettes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FigureDataManager()
        {
            _setTypes = new Dictionary<string, Dictionary<string, FigureSet>>();
            _palettes = new Dictionary<int, Dictionary<int, string>>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init()
        {
            string type = "";
            FigureSet set = null;

            _setTypes.Clear();

            try
            {
                // The path is resolved under the application folder, from the "figuredata.path"
                // setting or "Extra/figuredata.xml" by default.
                XDocument figureData = XDocument.Load(Path.Combine(Application.StartupPath, QuantumEnvironment.GetConfig().GetValueOrDefault("figuredata.path", "Extra/figuredata.xml")));

                // Each settype element in the whole document is visited once for every "sets"
                // element, so repeated visits are possible and are absorbed by the duplicate-id
                // skip below.
                foreach (var setType in figureData.Descendants("sets").SelectMany(e => figureData.Descendants("settype"), (e, m) => new { Part = m.Elements("set"), Type = m.Attribute("type") }))
                {
                    foreach (XElement element in setType.Part)
                    {
                        type = setType.Type.Value;
                        if (!_setTypes.ContainsKey(type))
                        {
                            _setTypes.Add(type, new Dictionary<string, FigureSet>());
                        }

                        set = new FigureSet(type, element.Attribute("id").Value, element.Attribute("gender").Value, element.Attribute("colorable").Value);

                        // When an id repeats within a type, the first set stays and later ones are
                        // dropped.
                        if (_setTypes[type].ContainsKey(element.Attribute("id").Value))
                        {
                            continue;
                        }

                        _setTypes[type].Add(element.Attribute("id").Value, set);
                    }
                }

                foreach (var palette in figureData.Descendants("colors").SelectMany(e => figureData.Descendants("palette"), (e, m) => new { Part = m.Elements("color"), Id = m.Attribute("id") }))
                {
                    _palettes.Add(int.Parse(palette.Id.Value), new Dictionary<int, string>());
                    foreach (XElement color in palette.Part)
                    {
                        _palettes[int.Parse(palette.Id.Value)].Add(int.Parse(color.Attribute("id").Value), color.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only printed, so whatever was loaded before the failure stays in the
                // tables.
                Console.WriteLine(ex.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ValidateLook(string look)
        {
            List<string> parts = new List<string>();
            List<string> types = new List<string>();
            IEnumerable<string> requiredTypes = new string[] { "hd" };
            bool invalid = false;
            string[] lookParts = look.Split('.');
            // The gender comes from the first part that has at least two fields.
            string gender = GetGender(look);

            for (int i = 0; i < lookParts.Length; i++)
            {
                string part = lookParts[i];
                string[] data = part.Split('-');
                // Any part with fewer than two fields marks the whole look invalid, but the loop
                // keeps going.
                if (data.Count() < 2)
                {
                    invalid = true;
                    continue;
                }

                string partType = data[0];
                string partId = data[1];

                bool valid = _setTypes.ContainsKey(partType)
                    && _setTypes[partType].ContainsKey(partId)
                    && (gender == "U" || _setTypes[partType][partId].Gender == "U" || _setTypes[partType][partId].Gender == gender);

                if (!valid)
                {
                    // An unknown or wrong-gender part is swapped for the default of its type. The
                    // one exception is hd-99999 with a third field: "hd-99999-1" is kept, while
                    // "hd-99999" is replaced.
                    if (!(partType == "hd" && partId == "99999") || data.Count() == 2)
                    {
                        part = GetDefaultPart(partType, gender);
                    }
                }

                // The type is recorded even when the part was replaced, because the replacement
                // has the same type.
                if (!types.Contains(partType))
                {
                    types.Add(partType);
                }

                // Only exact duplicate strings are dropped, so two different parts of the same
                // type can both remain.
                if (!parts.Contains(part))
                {
                    parts.Add(part);
                }
            }

            if (invalid)
            {
                parts.Clear();
                // An invalid look discards everything gathered and falls back to this fixed look.
                parts.AddRange("sh-3338-93.ea-1406-62.hr-831-49.ha-3331-92.hd-180-7.ch-3334-93-1408.lg-3337-92.ca-1813-62".Split('.'));
            }

            // An "hd" part is added only when no hd part was seen and the default hd part is not
            // already present.
            foreach (string requiredType in requiredTypes.Where(t => !types.Contains(t) && !parts.Contains(GetDefaultPart(t, gender))))
            {
                parts.Add(GetDefaultPart(requiredType, gender));
            }

            return string.Join(".", parts);
        }

        /// <summary>
        /// Returns the types of new-look parts that differ from the first old part of the same
        /// type. Types present only in the old look are never reported. Example: old
        /// "hd-180-1.ch-210-66" and new "hd-185-1.ch-210-62" give ["hd"], or ["hd","ch"] with
        /// checkColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetChangedParts(string oldLook, string newLook, bool checkId = true, bool includeMissing = false, bool checkColor = false)
        {
            List<string[]> oldParts = oldLook.Split('.').Select(p => p.Split('-')).ToList();
            List<string[]> newParts = newLook.Split('.').Select(p => p.Split('-')).ToList();
            List<string> changed = new List<string>();

            foreach (string[] newPart in newParts)
            {
                IEnumerable<string[]> matches = oldParts.Where(p => p[0] == newPart[0]);
                if (matches.Count() == 0)
                {
                    if (includeMissing)
                    {
                        changed.Add(newPart[0]);
                    }
                }
                else
                {
                    string[] oldPart = matches.First();
                    // An old part without an id is never counted as changed.
                    if (oldPart.Length >= 2)
                    {
                        if ((checkId && oldPart[1] != newPart[1]) || (checkColor && oldPart.Length > 2 && oldPart[2] != newPart[2]))
                        {
                            changed.Add(newPart[0]);
                        }
                    }
                }
            }

            return changed;
        }

        /// <summary>
        /// Returns an empty string for an unknown palette. For an unknown color in a known palette,
        /// TryGetValue leaves color null, and that null is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetColor(int paletteId, int colorId)
        {
            string color = string.Empty;
            if (_palettes.TryGetValue(paletteId, out Dictionary<int, string> palette))
            {
                palette.TryGetValue(colorId, out color);
                return color;
            }
            return string.Empty;
        }

        /// <summary>
        /// Decides from the first part with two or more fields only. An unknown type or id gives
        /// "U", and a look with no such part also gives "U".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetGender(string look)
        {
            string[] parts = look.Split('.');

            for (int i = 0; i < parts.Length; i++)
            {
                string[] data = parts[i].Split('-');
                if (data.Count() < 2)
                {
                    continue;
                }

                string type = data[0];
                string id = data[1];

                if (!_setTypes.ContainsKey(type))
                {
                    return "U";
                }

                if (_setTypes[type].ContainsKey(id))
                {
                    return _setTypes[type][id].Gender;
                }

                return "U";
            }

            return "U";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetDefaultPart(string type, string gender)
        {
            string id = "0";

            if (_setTypes.ContainsKey(type))
            {
                // Takes the first set the dictionary enumerates whose gender matches, or any set
                // when gender is "U".
                KeyValuePair<string, FigureSet> set = _setTypes[type].FirstOrDefault(kv => kv.Value.Gender == gender || gender == "U");
                // A default pair, with a null key, means nothing matched.
                if (set.Equals(default(KeyValuePair<string, FigureSet>)))
                {
                    id = "0";
                }
                else
                {
                    id = set.Key;
                }
            }

            // The color field is always "1", so an unknown type yields "type-0-1".
            return type + "-" + id + "-1";
        }
    }
}
