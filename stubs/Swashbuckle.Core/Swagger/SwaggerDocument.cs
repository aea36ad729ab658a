// Stand-in for Swashbuckle.Core's Swagger 2.0 model (the package isn't served here): the parts of
// the document the generator fills and the project's filters read or change. Serialized as is,
// with nulls left out.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Swashbuckle.Swagger
{
   public class SwaggerDocument
   {
      public readonly string swagger = "2.0";
      public Info info;
      public string host;
      public string basePath;
      public IList<string> schemes;
      public IDictionary<string, PathItem> paths;
      public IDictionary<string, Schema> definitions;
   }

   public class Info
   {
      public string version;
      public string title;
      public string description;
   }

   public class PathItem
   {
      public Operation get;
      public Operation put;
      public Operation post;
      public Operation delete;
      public Operation options;
      public Operation head;
      public Operation patch;
   }

   public class Operation
   {
      public IList<string> tags;
      public string summary;
      public string description;
      public string operationId;
      public IList<string> consumes;
      public IList<string> produces;
      public IList<Parameter> parameters;
      public IDictionary<string, Response> responses;
      public bool? deprecated;
   }

   public class Parameter
   {
      public string name;
      public string @in;
      public string description;
      public bool? required;
      public Schema schema;
      public string type;
      public string format;
      public Schema items;
      public string collectionFormat;
      public object @default;
      public IList<object> @enum;
   }

   public class Response
   {
      public string description;
      public Schema schema;
      public object examples;
   }

   public class Schema
   {
      [JsonProperty("$ref")]
      public string @ref;
      public string format;
      public string description;
      public string type;
      public IList<string> required;
      public Schema items;
      public IDictionary<string, Schema> properties;
      public Schema additionalProperties;
      public IList<object> @enum;
   }
}
