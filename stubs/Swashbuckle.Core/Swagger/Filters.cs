// Stand-in for Swashbuckle.Core's filter contracts (the package isn't served here): a document
// filter sees the whole document once it is built, an operation filter each operation as it is.
using System.Web.Http.Description;

namespace Swashbuckle.Swagger
{
   public interface IDocumentFilter
   {
      void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer);
   }

   public interface IOperationFilter
   {
      void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription);
   }
}
