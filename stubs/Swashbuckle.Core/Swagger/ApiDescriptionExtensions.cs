// Stand-in for Swashbuckle.Core's ApiDescription helpers (the package isn't served here).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Description;

namespace Swashbuckle.Swagger
{
   public static class ApiDescriptionExtensions
   {
      // The controller's attributes (inherited ones included) come before the action's.
      public static IEnumerable<T> GetControllerAndActionAttributes<T>(this ApiDescription apiDescription) where T : class
         => apiDescription.ActionDescriptor.ControllerDescriptor.GetCustomAttributes<T>()
            .Concat(apiDescription.ActionDescriptor.GetCustomAttributes<T>());

      internal static string RelativePathSansQueryString(this ApiDescription apiDescription)
         => apiDescription.RelativePath.Split('?')[0];

      // The type the action answers with, or null when it answers with no body (or one only known
      // at run time, as from IHttpActionResult).
      internal static Type ResponseType(this ApiDescription apiDescription)
      {
         Type type = apiDescription.ResponseDescription.ResponseType ?? apiDescription.ResponseDescription.DeclaredType;
         if (type == null || type == typeof(void) || typeof(System.Web.Http.IHttpActionResult).IsAssignableFrom(type) || typeof(System.Net.Http.HttpResponseMessage).IsAssignableFrom(type))
            return null;
         return type;
      }
   }
}
