// Stand-in for Swashbuckle.Core's generator (the package isn't served here): the Swagger 2.0
// document of the actions Web API's ApiExplorer lists, grouped into tags and ordered as
// configured, each operation run through the operation filters and the whole through the
// document filters.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Formatting;
using System.Web.Http;
using System.Web.Http.Description;
using Swashbuckle.Application;

namespace Swashbuckle.Swagger
{
   internal class SwaggerGenerator
   {
      readonly HttpConfiguration httpConfiguration;
      readonly SwaggerDocsConfig config;

      public SwaggerGenerator(HttpConfiguration httpConfiguration, SwaggerDocsConfig config)
      {
         this.httpConfiguration = httpConfiguration;
         this.config = config;
      }

      public SwaggerDocument GetSwagger(Uri rootUrl)
      {
         IApiExplorer apiExplorer = httpConfiguration.Services.GetApiExplorer();
         SchemaRegistry schemaRegistry = new SchemaRegistry(httpConfiguration.Formatters.JsonFormatter.SerializerSettings);

         SwaggerDocument swaggerDoc = new SwaggerDocument
         {
            info = config.Info,
            host = rootUrl.Authority,
            basePath = rootUrl.AbsolutePath != "/" ? rootUrl.AbsolutePath.TrimEnd('/') : null,
            schemes = new List<string> { rootUrl.Scheme },
            paths = apiExplorer.ApiDescriptions
               .OrderBy(config.GroupingKeySelector, config.GroupingKeyComparer)
               .GroupBy(d => d.RelativePathSansQueryString())
               .ToDictionary(g => "/" + g.Key, g => CreatePathItem(g, schemaRegistry)),
            definitions = schemaRegistry.Definitions
         };

         foreach (IDocumentFilter filter in config.DocumentFilters)
            filter.Apply(swaggerDoc, schemaRegistry, apiExplorer);

         return swaggerDoc;
      }

      PathItem CreatePathItem(IEnumerable<ApiDescription> apiDescriptions, SchemaRegistry schemaRegistry)
      {
         PathItem pathItem = new PathItem();
         foreach (ApiDescription apiDescription in apiDescriptions)
         {
            Operation operation = CreateOperation(apiDescription, schemaRegistry);
            switch (apiDescription.HttpMethod.Method.ToLowerInvariant())
            {
               case "get": pathItem.get = Single(pathItem.get, operation, apiDescription); break;
               case "put": pathItem.put = Single(pathItem.put, operation, apiDescription); break;
               case "post": pathItem.post = Single(pathItem.post, operation, apiDescription); break;
               case "delete": pathItem.delete = Single(pathItem.delete, operation, apiDescription); break;
               case "options": pathItem.options = Single(pathItem.options, operation, apiDescription); break;
               case "head": pathItem.head = Single(pathItem.head, operation, apiDescription); break;
               case "patch": pathItem.patch = Single(pathItem.patch, operation, apiDescription); break;
            }
         }
         return pathItem;
      }

      // Swagger 2.0 has room for one operation per path and method.
      static Operation Single(Operation existing, Operation operation, ApiDescription apiDescription)
      {
         if (existing != null)
            throw new NotSupportedException($"Not supported by Swagger 2.0: Multiple operations with path '{apiDescription.RelativePathSansQueryString()}' and method '{apiDescription.HttpMethod}'.");
         return operation;
      }

      Operation CreateOperation(ApiDescription apiDescription, SchemaRegistry schemaRegistry)
      {
         string path = apiDescription.RelativePathSansQueryString();
         List<Parameter> parameters = apiDescription.ParameterDescriptions
            .Select(pd => CreateParameter(pd, path.Contains("{" + pd.Name + "}"), schemaRegistry))
            .ToList();

         Dictionary<string, Response> responses = new Dictionary<string, Response>();
         Type responseType = apiDescription.ResponseType();
         if (responseType == null)
            responses.Add("204", new Response { description = "No Content" });
         else
            responses.Add("200", new Response { description = "OK", schema = schemaRegistry.GetOrRegister(responseType) });

         Operation operation = new Operation
         {
            tags = new List<string> { config.GroupingKeySelector(apiDescription) },
            operationId = apiDescription.ActionDescriptor.ControllerDescriptor.ControllerName + "_" + apiDescription.ActionDescriptor.ActionName,
            consumes = MediaTypes(apiDescription.SupportedRequestBodyFormatters),
            produces = MediaTypes(apiDescription.SupportedResponseFormatters),
            parameters = parameters.Count > 0 ? parameters : null,
            responses = responses,
            deprecated = apiDescription.ActionDescriptor.GetCustomAttributes<ObsoleteAttribute>().Any() ? true : (bool?)null
         };

         foreach (IOperationFilter filter in config.OperationFilters)
            filter.Apply(operation, schemaRegistry, apiDescription);

         return operation;
      }

      static IList<string> MediaTypes(IEnumerable<MediaTypeFormatter> formatters)
         => formatters.SelectMany(f => f.SupportedMediaTypes.Select(m => m.MediaType)).Distinct().ToList();

      static Parameter CreateParameter(ApiParameterDescription parameterDescription, bool inPath, SchemaRegistry schemaRegistry)
      {
         Type type = parameterDescription.ParameterDescriptor?.ParameterType ?? typeof(string);
         bool optional = parameterDescription.ParameterDescriptor?.IsOptional ?? false;
         Parameter parameter = new Parameter
         {
            name = parameterDescription.Name,
            description = parameterDescription.Documentation
         };

         if (inPath || parameterDescription.Source == ApiParameterSource.FromUri)
         {
            parameter.@in = inPath ? "path" : "query";
            parameter.required = inPath || !optional;
            Schema schema = schemaRegistry.GetOrRegister(type);
            parameter.type = schema.type ?? "string";
            parameter.format = schema.format;
            parameter.items = schema.items;
            parameter.@enum = schema.@enum;
            if (schema.type == "array")
               parameter.collectionFormat = "multi";
            if (optional && parameterDescription.ParameterDescriptor.DefaultValue != null)
               parameter.@default = parameterDescription.ParameterDescriptor.DefaultValue;
         }
         else
         {
            parameter.@in = "body";
            parameter.required = !optional;
            parameter.schema = schemaRegistry.GetOrRegister(type);
         }
         return parameter;
      }
   }
}
