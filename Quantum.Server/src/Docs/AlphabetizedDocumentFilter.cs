/*
 * Swagger document filter that sorts the generated document's schemes and its path entries
 * alphabetically, replacing both collections with sorted copies.
 */
using Swashbuckle.Swagger;
using System.Linq;
using System.Web.Http.Description;

namespace Quantum.Server.Docs
{
    public class AlphabetizedDocumentFilter
        : IDocumentFilter
    {
        /// <summary>
        /// Schemes are sorted as strings with the default comparer. Paths are sorted by key and
        /// inserted into a new Dictionary in that order.
        /// </summary>
        public void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer)
        {
            // Schemes
            swaggerDoc.schemes = (from s in swaggerDoc.schemes
                                  orderby s
                                  select s)
                                 .ToList();

            // Paths
            swaggerDoc.paths = (from e in swaggerDoc.paths
                                orderby e.Key
                                select e)
                               .ToDictionary(e => e.Key, e => e.Value);
        }
    }
}
