// Stand-in for the maker's support service (crash reports), which can't be had: a report is
// written to the trace log of this machine instead of being sent.
using System.Diagnostics;
using System.Threading.Tasks;

namespace Photon.Web.Api.Client
{
   public class Support : Service
   {
      public Task CrashAsync(CrashCaseDetails details)
      {
         Trace.TraceWarning($"Crash report for {Proxy.BaseAddress} (kept on this machine): {details.Project} {details.Version} on {details.Platform}: {details.UserComment}\r\n{details.StackTrace}");
         return Task.CompletedTask;
      }
   }

   public class CrashCaseDetails
   {
      public string Platform { get; set; }
      public string Project { get; set; }
      public string StackTrace { get; set; }
      public string UserComment { get; set; }
      public string Version { get; set; }
   }
}
