// Stand-in for SignalR's HubMethodName: the name clients call a hub method by.
using System;

namespace Microsoft.AspNet.SignalR.Hubs
{
   [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
   public sealed class HubMethodNameAttribute : Attribute
   {
      public HubMethodNameAttribute(string methodName) => MethodName = methodName;

      public string MethodName { get; }
   }
}
