// Stand-in for the maker's web service client, which can't be had: a proxy for the service at a
// base address, handing out its services. Nothing it does leaves this machine.
using System;

namespace Photon.Web.Api.Client
{
   public class Proxy : IDisposable
   {
      public Proxy(Uri baseAddress) => BaseAddress = baseAddress;

      public Uri BaseAddress { get; }

      public T GetService<T>() where T : Service, new() => new T { Proxy = this };

      public void Dispose()
      {
      }
   }

   public abstract class Service
   {
      public Proxy Proxy { get; internal set; }
   }
}
