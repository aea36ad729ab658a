/*
 * Holds a single name. Equality, hashing and cloning all depend on that name alone, and JSON
 * serialization writes only that name, under the key "n".
 */
using System;
using Newtonsoft.Json;

namespace Quantum.Entities
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EnumerationValue : ICloneable, ICloneable<EnumerationValue>, IEquatable<EnumerationValue>
    {
        [JsonProperty("n")]
        public string Name { get; set; }


        public EnumerationValue(string name = null)
        {
            Name = name;
        }


        /// <summary>
        /// Routes to the typed Equals, so any object that is not an EnumerationValue, including
        /// null, compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as EnumerationValue);
        }

        public override int GetHashCode()
        {
            return HashCodes.Combine(Name);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Because Name is a string, a clone shares the same string and still compares equal to the
        /// original.
        /// </summary>
        public EnumerationValue Clone()
        {
            return new EnumerationValue(Name);
        }

        public bool Equals(EnumerationValue other)
        {
            // Two values whose names are both null count as equal, through NullableEquals.
            return other != null && Name.NullableEquals(other.Name);
        }
    }
}
