// Stand-in for Swashbuckle.Core's XML comments support (the package isn't served here): an
// action's <summary>, <remarks> and <param> comments, from the compiler's documentation file,
// become its operation's summary, description and parameter descriptions. A missing file gives
// no comments.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Http.Controllers;
using System.Web.Http.Description;
using System.Xml.Linq;

namespace Swashbuckle.Swagger.XmlComments
{
   internal class XmlCommentsOperationFilter : IOperationFilter
   {
      readonly Lazy<Dictionary<string, XElement>> members;

      public XmlCommentsOperationFilter(string filePath)
      {
         members = new Lazy<Dictionary<string, XElement>>(() =>
         {
            string path = Path.IsPathRooted(filePath) ? filePath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filePath);
            if (!File.Exists(path))
            {
               Trace.TraceWarning($"Swagger: no XML comments at {path}");
               return new Dictionary<string, XElement>();
            }
            return XDocument.Load(path).Descendants("member")
               .GroupBy(m => (string)m.Attribute("name"))
               .ToDictionary(g => g.Key, g => g.First());
         });
      }

      public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
      {
         if (!(apiDescription.ActionDescriptor is ReflectedHttpActionDescriptor actionDescriptor) ||
             !members.Value.TryGetValue(MemberId(actionDescriptor.MethodInfo), out XElement member))
            return;

         operation.summary = Text(member.Element("summary")) ?? operation.summary;
         operation.description = Text(member.Element("remarks")) ?? operation.description;
         if (operation.parameters != null)
            foreach (Parameter parameter in operation.parameters)
            {
               XElement param = member.Elements("param").FirstOrDefault(p => (string)p.Attribute("name") == parameter.name);
               parameter.description = Text(param) ?? parameter.description;
            }
      }

      // The comment's text on one line; a <see cref> or <paramref> stands as the name it refers to.
      static string Text(XElement element)
      {
         if (element == null)
            return null;
         string text = String.Concat(element.Nodes().Select(n =>
            n is XText t ? t.Value :
            n is XElement e ? (e.IsEmpty ? ((string)e.Attribute("cref") ?? (string)e.Attribute("name") ?? (string)e.Attribute("langword") ?? "").Split('.', ':').Last() : Text(e)) :
            ""));
         text = Regex.Replace(text, @"\s+", " ").Trim();
         return text.Length == 0 ? null : text;
      }

      static string MemberId(MethodInfo method)
      {
         string id = "M:" + TypeId(method.DeclaringType) + "." + method.Name;
         if (method.IsGenericMethod)
            id += "``" + method.GetGenericArguments().Length;
         ParameterInfo[] parameters = method.GetParameters();
         if (parameters.Length > 0)
            id += "(" + String.Join(",", parameters.Select(p => TypeId(p.ParameterType))) + ")";
         return id;
      }

      static string TypeId(Type type)
      {
         if (type.IsGenericParameter)
            return (type.DeclaringMethod != null ? "``" : "`") + type.GenericParameterPosition;
         if (type.IsByRef)
            return TypeId(type.GetElementType()) + "@";
         if (type.IsArray)
            return TypeId(type.GetElementType()) + "[" + new string(',', type.GetArrayRank() - 1) + "]";
         string name = type.IsNested ? TypeId(type.DeclaringType) + "." + type.Name : (type.Namespace != null ? type.Namespace + "." : "") + type.Name;
         if (type.IsGenericType && !type.IsGenericTypeDefinition)
         {
            IEnumerable<Type> arguments = type.GetGenericArguments().Skip(type.IsNested ? type.DeclaringType.GetGenericArguments().Length : 0);
            return name.Split('`')[0] + "{" + String.Join(",", arguments.Select(TypeId)) + "}";
         }
         return name;
      }
   }
}
