// Stand-in for Swashbuckle.Core's response annotations (the package isn't served here): a
// response an action (or every action of a controller) may give, with its description and the
// type of its body; SwaggerResponseRemoveDefaults leaves out the response Swagger would infer.
using System;
using System.Linq;
using System.Net;
using System.Web.Http.Description;

namespace Swashbuckle.Swagger.Annotations
{
   [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
   public class SwaggerResponseAttribute : Attribute
   {
      public SwaggerResponseAttribute(HttpStatusCode statusCode, string description = null)
         : this((int)statusCode, description)
      {
      }

      public SwaggerResponseAttribute(int statusCode, string description = null)
      {
         StatusCode = statusCode;
         Description = description;
      }

      public int StatusCode { get; private set; }

      public string Description { get; set; }

      public Type Type { get; set; }
   }

   [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
   public class SwaggerResponseRemoveDefaultsAttribute : Attribute
   {
   }

   // Puts the responses the attributes name into each operation, the controller's first.
   internal class ApplySwaggerResponseAttributes : IOperationFilter
   {
      public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
      {
         if (apiDescription.GetControllerAndActionAttributes<SwaggerResponseRemoveDefaultsAttribute>().Any())
            operation.responses.Clear();

         foreach (SwaggerResponseAttribute attribute in apiDescription.GetControllerAndActionAttributes<SwaggerResponseAttribute>())
         {
            string statusCode = attribute.StatusCode.ToString();
            operation.responses[statusCode] = new Response
            {
               description = attribute.Description ?? DescribeStatusCode(attribute.StatusCode),
               schema = attribute.Type != null ? schemaRegistry.GetOrRegister(attribute.Type) : null
            };
         }
      }

      internal static string DescribeStatusCode(int statusCode)
         => Enum.IsDefined(typeof(HttpStatusCode), statusCode) ? ((HttpStatusCode)statusCode).ToString() : statusCode.ToString();
   }
}
