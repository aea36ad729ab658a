using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Quantum.Entities;

namespace Quantum.Transport
{
    /// <summary>
    /// Represents a <see cref="HashSet{T}"/> of <see cref="AttributeObjectCompositeKey"/> JSON converter
    /// </summary>
    public class AttributeValueKeyHashSetJsonConverter : JsonConverter
    {
        /// <summary>
        /// The exact HashSet type is required, so subclasses and other ISet implementations fall
        /// through to default serialization.
        /// </summary>
        private static Lazy<Type> SupportedType = new Lazy<Type>(() => typeof(HashSet<AttributeObjectCompositeKey>));

        /// <summary>
        /// Determines whether exact this instance can convert an object of specified <see cref="Type"/> or not
        /// </summary>
        /// <param name="objectType">The <see cref="Type"/> to convert</param>
        /// <returns><see cref="bool"/></returns>
        public override bool CanConvert(Type objectType)
        {
            return SupportedType.Value == objectType;
        }

        /// <summary>
        /// Reads JSON into a <see cref="HashSet{T}"/> target type
        /// </summary>
        /// <param name="reader">The <see cref="JsonReader"/> instance</param>
        /// <param name="objectType">The <see cref="Type"/> of the object to populate</param>
        /// <param name="existingValue">The existing value</param>
        /// <param name="serializer">The <see cref="JsonSerializer"/> instance</param>
        /// <returns>An instance of <see cref="HashSet{T}"/></returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null gives back null, not an empty set.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            // The JSON array is first read as plain strings. Each string is then parsed with
            // AttributeObjectCompositeKey.Parse, so one malformed entry makes the whole read fail.
            // Duplicate strings collapse into one set entry.
            var uris = new List<string>();
            serializer.Populate(reader, uris);
            return new HashSet<AttributeObjectCompositeKey>(uris.Select(str => AttributeObjectCompositeKey.Parse(str)));
        }

        /// <summary>
        /// Writes an object to a JSON <see cref="JsonWriter"/>
        /// </summary>
        /// <param name="writer">The <see cref="JsonWriter"/> instance</param>
        /// <param name="value">The value to serialize</param>
        /// <param name="serializer">The <see cref="JsonSerializer"/> instance</param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Keys are written with ToString, and ReadJson reads them back with Parse, so those
            // two must stay inverse for a round-trip to work.
            serializer.Serialize(writer, ((HashSet<AttributeObjectCompositeKey>)value).Select(key => key.ToString()));
        }
    }
}
