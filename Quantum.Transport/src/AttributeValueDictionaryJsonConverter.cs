using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Quantum.Entities;

namespace Quantum.Transport
{
    /// <summary>
    /// Represents a <see cref="Dictionary{TKey,TValue}"/> JSON converter
    /// </summary>
    public class AttributeValueDictionaryJsonConverter : JsonConverter
    {
        /// <summary>
        /// The type is matched exactly in CanConvert, so a derived dictionary or one typed only as
        /// IDictionary is not handled by this converter.
        /// </summary>
        private static Lazy<Type> SupportedType = new Lazy<Type>(() => typeof(Dictionary<AttributeObjectCompositeKey, object>));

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
        /// Reads JSON into a <see cref="Dictionary{TKey,TValue}"/>
        /// </summary>
        /// <param name="reader">The <see cref="JsonReader"/> instance</param>
        /// <param name="objectType">The <see cref="Type"/> of the object to populate</param>
        /// <param name="existingValue">The existing value</param>
        /// <param name="serializer">The <see cref="JsonSerializer"/> instance</param>
        /// <returns>An instance of <see cref="Dictionary{TKey,TValue}"/></returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null yields a null dictionary instead of an empty one.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var dictionary = new Dictionary<string, string>();
            serializer.Populate(reader, dictionary);

            // Only the first 64 characters of each JSON key are parsed as the composite key. Any
            // longer key marks the value as a Guid, matching the "g" suffix written by WriteJson.
            // For example, a 65-character key ending in "g" gives a Guid value, while a
            // 64-character key keeps the string. A key shorter than 64 characters makes Substring
            // throw.
            return dictionary.ToDictionary(
                kv => AttributeObjectCompositeKey.Parse(kv.Key.Substring(0, 64)),
                kv => kv.Key.Length < 65 ? (object)kv.Value : Guid.Parse(kv.Value));
        }

        /// <summary>
        /// Writes an object to a JSON <see cref="JsonWriter"/>
        /// </summary>
        /// <param name="writer">The <see cref="JsonWriter"/> instance</param>
        /// <param name="value">The value to serialize</param>
        /// <param name="serializer">The <see cref="JsonSerializer"/> instance</param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Values are written as they are, but on reading every value comes back as a string or
            // a Guid. Other value types therefore do not round-trip, and the key's ToString must
            // produce 64 characters for ReadJson to accept it.
            serializer.Serialize(writer, ((IDictionary<AttributeObjectCompositeKey, object>)value)
                .ToDictionary(kv => string.Format("{0}{1}", kv.Key, kv.Value is Guid ? "g" : string.Empty), kv => kv.Value));
        }
    }
}
