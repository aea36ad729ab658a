// Stand-in for Microsoft.Owin.Cors' options (the package isn't usable here: it needs Owin, which
// isn't served). AllowAll lets any origin call with any method and headers, credentials included.
namespace Microsoft.Owin.Cors
{
   public sealed class CorsOptions
   {
      public static CorsOptions AllowAll { get; } = new CorsOptions { SupportsCredentials = true };

      internal bool SupportsCredentials { get; private set; }
   }
}
