// Stand-in for Swashbuckle.Core's UI configuration (the package isn't served here): the assets
// the UI route serves from the assemblies that embed them, and the scripts injected into its
// index page. The stock swagger-ui isn't carried, so only assets named here are served.
using System.Collections.Generic;
using System.Reflection;

namespace Swashbuckle.Application
{
   public class SwaggerUiConfig
   {
      internal Dictionary<string, (Assembly Assembly, string ResourceName)> Assets { get; } = new Dictionary<string, (Assembly, string)>();

      internal List<string> InjectedScripts { get; } = new List<string>();

      // Only the stock index page calls the online validator, and it isn't carried here.
      internal bool ValidatorDisabled { get; private set; }

      public void CustomAsset(string path, Assembly resourceAssembly, string resourceName) => Assets[path] = (resourceAssembly, resourceName);

      public void InjectJavaScript(Assembly resourceAssembly, string resourceName)
      {
         string path = "ext/" + resourceName;
         Assets[path] = (resourceAssembly, resourceName);
         InjectedScripts.Add(path);
      }

      public void DisableValidator() => ValidatorDisabled = true;
   }
}
