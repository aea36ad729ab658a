/*
 * Attribute that puts an action parameter under catch-all route binding: Web API calls GetBinding,
 * which passes the stored delimiter to CatchAllRouteParameterBinding.
 */
using System.Web.Http;
using System.Web.Http.Controllers;

namespace Quantum.Server {
  public class BindCatchAllRouteAttribute : ParameterBindingAttribute {
    public BindCatchAllRouteAttribute(char delimiter) {
      Delimiter = delimiter;
    }

    public char Delimiter { get; }

    public override HttpParameterBinding GetBinding(HttpParameterDescriptor parameter) {
      return new CatchAllRouteParameterBinding(parameter, Delimiter);
    }
  }
}
