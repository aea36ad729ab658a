/*
 * Binds an action parameter from the route value of the same name by splitting its text on the
 * delimiter and storing the resulting string array as the action argument.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Controllers;
using System.Web.Http.Metadata;

namespace Quantum.Server {

  public class CatchAllRouteParameterBinding : HttpParameterBinding {
    public CatchAllRouteParameterBinding(HttpParameterDescriptor descriptor, char delimiter) : base(descriptor) {
      ParameterName = descriptor.ParameterName;
      Delimiter = delimiter;
    }

    public string ParameterName { get; }
    public char Delimiter { get; }

    public override Task ExecuteBindingAsync(ModelMetadataProvider metadataProvider, HttpActionContext actionContext, CancellationToken cancellationToken) {
      IDictionary<string, object> routeValues = actionContext.ControllerContext.RouteData.Values;
      // A missing or null route value binds an empty array, so the parameter is never null.
      if (routeValues.ContainsKey(ParameterName) && routeValues[ParameterName] != null) {
        // Example: with delimiter '/', the route value "a//b" yields ["a", "", "b"], since empty
        // segments are kept.
        var parameterValue = routeValues[ParameterName].ToString().Split(Delimiter);
        ((Dictionary<string, object>)actionContext.ActionArguments).Add(ParameterName, parameterValue);
      } else {
        ((Dictionary<string, object>)actionContext.ActionArguments).Add(ParameterName, new string[] { });
      }
      // Binding finishes synchronously, so an already completed task is returned.
      return Task.FromResult<int>(0);
    }
  }
}
