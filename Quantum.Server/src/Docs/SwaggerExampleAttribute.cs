/*
 * Repeatable attribute pairing a token type with an examples type; ExamplesOperationFilter matches
 * parameters and responses against TokenType and creates ExamplesType as an IProvideExamples.
 */
using System;

namespace Quantum.Server.Docs
{
   [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
   public class SwaggerExampleAttribute : Attribute
   {
      public SwaggerExampleAttribute(Type tokenType, Type examplesType)
      {
         TokenType = tokenType;
         ExamplesType = examplesType;
      }

      public Type ExamplesType
      {
         get;
         set;
      }

      public Type TokenType
      {
         get;
         set;
      }
   }
}
