// Stand-in for OWIN's app builder (the Owin package isn't served here): keeps the middleware in
// the order they are added and runs them, each calling on to the next, for one request.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Owin;

namespace Owin
{
   internal sealed class AppBuilder : IAppBuilder
   {
      readonly List<Func<OwinContext, Func<Task>, Task>> middleware = new List<Func<OwinContext, Func<Task>, Task>>();

      public IAppBuilder Use(Func<OwinContext, Func<Task>, Task> middleware)
      {
         this.middleware.Add(middleware);
         return this;
      }

      // A request that passes through every middleware unanswered gets 404.
      public Task InvokeAsync(OwinContext context) => InvokeAsync(context, 0);

      Task InvokeAsync(OwinContext context, int index)
      {
         if (index == middleware.Count)
         {
            context.ListenerContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
            return Task.CompletedTask;
         }
         return middleware[index](context, () => InvokeAsync(context, index + 1));
      }
   }
}
