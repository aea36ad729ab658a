// Stand-in for OWIN's app builder (the Owin package isn't served here): a pipeline of
// middleware over the requests of an HttpListener. Each middleware gets the request's context
// and the rest of the pipeline to call, or not.
using System;
using System.Threading.Tasks;
using Microsoft.Owin;

namespace Owin
{
   public interface IAppBuilder
   {
      IAppBuilder Use(Func<OwinContext, Func<Task>, Task> middleware);
   }
}
