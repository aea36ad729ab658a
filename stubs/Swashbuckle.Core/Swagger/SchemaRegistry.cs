// Stand-in for Swashbuckle.Core's schema registry (the package isn't served here): the JSON
// schema of a type as Web API's JSON formatter writes it (its contract resolver names the
// properties). Simple types, lists and dictionaries are described inline; other classes go to
// the document's definitions and are referred to from there.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Swashbuckle.Swagger
{
   public class SchemaRegistry
   {
      static readonly Dictionary<Type, Func<Schema>> PrimitiveSchemas = new Dictionary<Type, Func<Schema>>
      {
         { typeof(short), () => new Schema { type = "integer", format = "int32" } },
         { typeof(ushort), () => new Schema { type = "integer", format = "int32" } },
         { typeof(int), () => new Schema { type = "integer", format = "int32" } },
         { typeof(uint), () => new Schema { type = "integer", format = "int32" } },
         { typeof(long), () => new Schema { type = "integer", format = "int64" } },
         { typeof(ulong), () => new Schema { type = "integer", format = "int64" } },
         { typeof(float), () => new Schema { type = "number", format = "float" } },
         { typeof(double), () => new Schema { type = "number", format = "double" } },
         { typeof(decimal), () => new Schema { type = "number", format = "double" } },
         { typeof(byte), () => new Schema { type = "integer", format = "int32" } },
         { typeof(sbyte), () => new Schema { type = "integer", format = "int32" } },
         { typeof(byte[]), () => new Schema { type = "string", format = "byte" } },
         { typeof(bool), () => new Schema { type = "boolean" } },
         { typeof(string), () => new Schema { type = "string" } },
         { typeof(char), () => new Schema { type = "string" } },
         { typeof(Guid), () => new Schema { type = "string", format = "uuid" } },
         { typeof(DateTime), () => new Schema { type = "string", format = "date-time" } },
         { typeof(DateTimeOffset), () => new Schema { type = "string", format = "date-time" } },
         { typeof(TimeSpan), () => new Schema { type = "string" } },
         { typeof(Uri), () => new Schema { type = "string" } },
      };

      readonly JsonSerializerSettings jsonSerializerSettings;
      readonly IContractResolver contractResolver;
      readonly Dictionary<Type, string> schemaIds = new Dictionary<Type, string>();

      internal SchemaRegistry(JsonSerializerSettings jsonSerializerSettings)
      {
         this.jsonSerializerSettings = jsonSerializerSettings;
         contractResolver = jsonSerializerSettings.ContractResolver ?? new DefaultContractResolver();
      }

      public IDictionary<string, Schema> Definitions { get; } = new Dictionary<string, Schema>();

      public Schema GetOrRegister(Type type)
      {
         type = Nullable.GetUnderlyingType(type) ?? type;

         if (PrimitiveSchemas.TryGetValue(type, out Func<Schema> primitiveSchema))
            return primitiveSchema();

         if (type.IsEnum)
            return CreateEnumSchema(type);

         if (type == typeof(object) || typeof(JToken).IsAssignableFrom(type))
            return new Schema { type = "object" };

         JsonContract contract = contractResolver.ResolveContract(type);
         switch (contract)
         {
            case JsonDictionaryContract dictionaryContract:
               return new Schema { type = "object", additionalProperties = GetOrRegister(dictionaryContract.DictionaryValueType ?? typeof(object)) };
            case JsonArrayContract arrayContract:
               return new Schema { type = "array", items = GetOrRegister(arrayContract.CollectionItemType ?? typeof(object)) };
            case JsonObjectContract objectContract:
               return new Schema { @ref = "#/definitions/" + GetOrRegisterDefinition(objectContract) };
            default:
               return new Schema { type = "string" };
         }
      }

      Schema CreateEnumSchema(Type type)
      {
         bool asStrings = jsonSerializerSettings.Converters.OfType<StringEnumConverter>().Any() || type.GetCustomAttribute<JsonConverterAttribute>()?.ConverterType == typeof(StringEnumConverter);
         return asStrings
            ? new Schema { type = "string", @enum = Enum.GetNames(type).Cast<object>().ToList() }
            : new Schema { type = "integer", format = "int32", @enum = Enum.GetValues(type).Cast<object>().Select(v => (object)Convert.ToInt64(v)).ToList() };
      }

      string GetOrRegisterDefinition(JsonObjectContract contract)
      {
         Type type = contract.UnderlyingType;
         if (schemaIds.TryGetValue(type, out string schemaId))
            return schemaId;

         // Two types of one name (in different namespaces) are told apart by their full names.
         schemaId = FriendlyId(type, fullName: false);
         if (Definitions.ContainsKey(schemaId))
            schemaId = FriendlyId(type, fullName: true);
         schemaIds.Add(type, schemaId);

         // Registered before its properties are, so a type that refers to itself ends.
         Schema schema = new Schema { type = "object", properties = new Dictionary<string, Schema>() };
         Definitions.Add(schemaId, schema);

         List<string> required = new List<string>();
         foreach (JsonProperty property in contract.Properties.Where(p => !p.Ignored && p.Readable))
         {
            schema.properties.Add(property.PropertyName, GetOrRegister(property.PropertyType));
            if (property.Required == Required.Always || property.Required == Required.AllowNull || property.AttributeProvider?.GetAttributes(typeof(RequiredAttribute), true).Count > 0)
               required.Add(property.PropertyName);
         }
         if (required.Count > 0)
            schema.required = required;

         return schemaId;
      }

      static string FriendlyId(Type type, bool fullName)
      {
         string name = fullName ? type.FullName?.Split('`')[0].Replace('+', '.') ?? type.Name : type.Name;
         if (!type.IsGenericType)
            return name;
         return name.Split('`')[0] + "[" + String.Join(",", type.GetGenericArguments().Select(a => FriendlyId(a, fullName))) + "]";
      }
   }
}
