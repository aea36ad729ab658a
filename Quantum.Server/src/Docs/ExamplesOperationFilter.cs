/*
 * Swashbuckle operation filter that fills Swagger examples from SwaggerExampleAttribute pairs on
 * the controller or action. For each attribute it picks the parameters whose CLR type is
 * assignable to the token type and the responses whose schema equals the token's registered
 * schema. If any match, it builds the examples once, then writes them as a camel-cased JSON string
 * into each matched parameter's default and as a JSON object under application/json in each
 * matched response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Quantum.Server.Docs
{
   public class ExamplesOperationFilter : IOperationFilter
   {
      public void Apply(Operation operation, SchemaRegistry schemaRegistry, System.Web.Http.Description.ApiDescription apiDescription)
      {
         // Only the first SwaggerResponse attribute that has a Type is used; when there is none,
         // schema equality alone decides which responses match.
         SwaggerResponseAttribute typedResponseAttribute = apiDescription.GetControllerAndActionAttributes<SwaggerResponseAttribute>().FirstOrDefault(a => a.Type != null);
         foreach (SwaggerExampleAttribute exampleAttribute in apiDescription.GetControllerAndActionAttributes<SwaggerExampleAttribute>())
         {
            // Each Swagger parameter is mapped back to its API parameter description by name, and
            // First throws if no description has that name.
            IEnumerable<Parameter> parameters = operation.parameters?.Where(p => exampleAttribute.TokenType.IsAssignableFrom(apiDescription.ParameterDescriptions.First(pd => pd.Name == p.name).ParameterDescriptor.ParameterType)) ?? Enumerable.Empty<Parameter>();
            Schema tokenSchema = schemaRegistry.GetOrRegister(exampleAttribute.TokenType);
            // Both the schema type and its $ref must equal the token schema's; a typed response
            // attribute further requires that its Type be assignable to the token type.
            IEnumerable<KeyValuePair<string,Response>> responses = operation.responses?.Where(r => r.Value.schema?.type == tokenSchema.type && r.Value.schema?.@ref == tokenSchema.@ref && (typedResponseAttribute == null || exampleAttribute.TokenType.IsAssignableFrom(typedResponseAttribute.Type))) ?? Enumerable.Empty<KeyValuePair<string, Response>>();
            if (parameters.Any() || responses.Any())
            {
               // The examples type must have a public parameterless constructor and implement
               // IProvideExamples; the async result is blocked on with Result.
               IProvideExamples examplesProvider = (IProvideExamples)Activator.CreateInstance(exampleAttribute.ExamplesType);
               object examples = examplesProvider.GetExamplesAsync().Result;
               if (parameters.Any())
               {
                  string exampleJson;
                  using (StringWriter stringWriter = new StringWriter())
                  using (JsonTextWriter jsonTextWriter = new JsonTextWriter(stringWriter))
                  {
                     Serializer.Serialize(jsonTextWriter, examples);
                     exampleJson = stringWriter.ToString();
                  }
                  foreach (Parameter parameter in parameters)
                  {
                     parameter.@default = exampleJson;
                  }
               }
               if (responses.Any())
               {
                  string exampleJson;
                  using (StringWriter stringWriter = new StringWriter())
                  using (JsonTextWriter jsonTextWriter = new JsonTextWriter(stringWriter))
                  {
                     Serializer.Serialize(jsonTextWriter, examples);
                     exampleJson = stringWriter.ToString();
                  }
                  using (StringReader stringReader = new StringReader(exampleJson))
                  using (JsonTextReader jsonTextReader = new JsonTextReader(stringReader))
                  {
                     // The round trip turns the examples into plain JSON tokens with camel-cased
                     // names, so responses show the same shape as the parameter defaults.
                     examples = Serializer.Deserialize(jsonTextReader);
                  }
                  foreach (KeyValuePair<string,Response> response in responses)
                  {
                     response.Value.examples = new Dictionary<string, object> { { "application/json", examples } };
                  }
               }
            }
         }
      }

      private static readonly JsonSerializer Serializer =
         new JsonSerializer
            {
               ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver()
            };
   }
}
