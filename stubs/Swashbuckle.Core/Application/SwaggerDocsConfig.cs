// Stand-in for Swashbuckle.Core's docs configuration (the package isn't served here): the API
// version and title, how actions are grouped and the groups ordered, the XML comments file, and
// the document and operation filters, in the order they are given.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Description;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;
using Swashbuckle.Swagger.XmlComments;

namespace Swashbuckle.Application
{
   public class SwaggerDocsConfig
   {
      readonly List<Func<IDocumentFilter>> documentFilters = new List<Func<IDocumentFilter>>();
      readonly List<Func<IOperationFilter>> operationFilters = new List<Func<IOperationFilter>>();

      internal Info Info { get; private set; } = new Info { version = "v1", title = "API" };

      internal Func<ApiDescription, string> GroupingKeySelector { get; private set; } = d => d.ActionDescriptor.ControllerDescriptor.ControllerName;

      internal IComparer<string> GroupingKeyComparer { get; private set; } = Comparer<string>.Default;

      // Fresh filters for each document; the response attributes are applied before the filters
      // given here.
      internal IEnumerable<IDocumentFilter> DocumentFilters => documentFilters.Select(f => f());

      internal IEnumerable<IOperationFilter> OperationFilters => new IOperationFilter[] { new ApplySwaggerResponseAttributes() }.Concat(operationFilters.Select(f => f()));

      public InfoBuilder SingleApiVersion(string version, string title)
      {
         Info = new Info { version = version, title = title };
         return new InfoBuilder(Info);
      }

      public void GroupActionsBy(Func<ApiDescription, string> keySelector) => GroupingKeySelector = keySelector;

      public void OrderActionGroupsBy(IComparer<string> keyComparer) => GroupingKeyComparer = keyComparer;

      public void IncludeXmlComments(string filePath)
      {
         XmlCommentsOperationFilter filter = new XmlCommentsOperationFilter(filePath);
         operationFilters.Add(() => filter);
      }

      public void DocumentFilter<TFilter>() where TFilter : IDocumentFilter, new() => documentFilters.Add(() => new TFilter());

      public void OperationFilter<TFilter>() where TFilter : IOperationFilter, new() => operationFilters.Add(() => new TFilter());
   }

   public class InfoBuilder
   {
      readonly Info info;

      internal InfoBuilder(Info info) => this.info = info;

      public InfoBuilder Description(string description)
      {
         info.description = description;
         return this;
      }
   }
}
