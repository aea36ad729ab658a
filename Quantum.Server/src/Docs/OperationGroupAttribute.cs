/*
 * Attribute that gives a class or method one group name, fixed at construction; only one may be
 * applied to each target.
 */
using System;

namespace Quantum.Server.Docs
{
   [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
   public class OperationGroupAttribute : Attribute
   {
      public OperationGroupAttribute(string groupName)
      {
         GroupName = groupName;
      }

      public string GroupName
      {
         get;
      }
   }
}
