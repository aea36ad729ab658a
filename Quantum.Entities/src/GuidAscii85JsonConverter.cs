/*
 * Converts Guid and nullable Guid values to and from JSON strings, leaving the string encoding to
 * the SerializeValue and DeserializeValue<Guid> extension methods. Reading takes a string token
 * through the serializer and then decodes it, while writing encodes first and then serializes the
 * string.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Quantum.Entities
{
    /// <summary>
    /// Handle strings from Ascii-85 encoded values to Guids and vice-versa.
    /// </summary>
    public class GuidAscii85JsonConverter : JsonConverter
    {
        /// <summary>
        /// The supported type
        /// </summary>
        private static Lazy<Type[]> SupportedTypes = new Lazy<Type[]>(() => new[]
        {
            typeof(Guid),
            typeof(Guid?)
        });

        /// <inheritdoc cref="JsonConverter.CanConvert"/>
        public override bool CanConvert(Type objectType)
        {
            // Uses exact type equality, so only these two types are claimed.
            return SupportedTypes.Value.Contains(objectType);
        }

        /// <inheritdoc cref="JsonConverter.ReadJson"/>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Returns early so a JSON null gives null to a Guid? target instead of reaching
            // DeserializeValue.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            return serializer.Deserialize<string>(reader).DeserializeValue<Guid>();
        }

        /// <inheritdoc cref="JsonConverter.WriteJson"/>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // A null value is written as JSON null.
            serializer.Serialize(writer, value == null ? null : value.SerializeValue());
        }
    }
}
